using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.BLL.Sys
{
	/// <summary>
	/// SQL helper of the My space screens, on the program's one data layer.
	/// </summary>
	public static class DbHelperSQL
	{
		/// <summary>
		/// Runs a query and returns its rows.
		/// </summary>
		public static DataTable Query(string sql)
		{
			return new DataOperator().ExecuteDataTable(sql);
		}
	}
}
