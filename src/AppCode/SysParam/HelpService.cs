using System.Data;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class HelpService
	{
		/// <summary>
		/// Shows the help text (REMARK) of the menu row whose PARAMNAME is flag.
		/// </summary>
		public static void GetHelpService(string flag)
		{
			foreach (DataRow row in new SysParamService().GetParamList(ParamEnum.Param_Menu).Rows)
				if (row["PARAMNAME"].ToString() == flag)
					MessageBox.Show(row["REMARK"].ToString(), flag);
		}
	}
}
