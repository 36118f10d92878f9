using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.BLL.TelCommon
{
	/// <summary>
	/// 未开通SIM卡: the SIM orders not yet opened, shown in the space's label2.
	/// </summary>
	public class UnopenedSimStat
	{
		public UnopenedSimStat(Control space)
		{
			object n = new DataOperator().ExecuteScalar("select count(*) from AppOrderForm where TelState <> '已开通'");
			space.Controls.Find("label2", true)[0].Text = "未开通SIM卡：" + n + " 张";
		}
	}
}
