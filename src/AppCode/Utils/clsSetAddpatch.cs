/*
 * Loads the addpatch group of SysParam into three static switches shared by all callers. They keep
 * their last loaded values until SetAddpatch runs again.
 */
using System;
using System.Data;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.Utils
{
	/// <summary>
	/// 补录导入的三个权限开关（SysParam 的 addpatch 组）：为 True 时不再逐行检查。
	/// </summary>
	public class clsSetAddpatch : BusinessRule
	{
		public static bool agentrebatepower;
		public static bool incomshareexportpower;
		public static bool agenpaypower;

		/// <summary>
		/// 读取开关，返回 addpatch 组的参数行。
		/// </summary>
		public DataTable SetAddpatch()
		{
			DataTable dt = DataOperator.ExecuteDataTable("select PARAMNAME, PARAMVALUE from SysParam where PARAMGROUP = @p0", "addpatch");
			foreach (DataRow row in dt.Rows)
			{
				// Only the exact text "True" switches on, so "true" or "1" switch off; unknown
				// names are ignored.
				bool on = row["PARAMVALUE"].ToString() == "True";
				switch (row["PARAMNAME"].ToString())
				{
					case "agentrebatepower": agentrebatepower = on; break;
					case "incomshareexportpower": incomshareexportpower = on; break;
					case "agenpaypower": agenpaypower = on; break;
				}
			}
			return dt;
		}
	}
}
