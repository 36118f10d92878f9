using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.BLL.TelCommon
{
	/// <summary>
	/// 本周开户情况: the lines opened since Monday, shown in the space's label3.
	/// </summary>
	public class WeekOpenStat
	{
		public WeekOpenStat(Control space)
		{
			object n = new DataOperator().ExecuteScalar("select count(*) from AppFeeDetail where stateDT >= CURDATE() - INTERVAL WEEKDAY(CURDATE()) DAY");
			space.Controls.Find("label3", true)[0].Text = "本周开户：" + n + " 户";
		}
	}
}
