/*
 * Runs the name-list queries on a new DataOperator per call, so nothing is held between calls.
 */
using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.DataBase
{
	/// <summary>
	/// 名称列表的查询。
	/// </summary>
	public class VariableDAO
	{
		public static VariableDAO NewInstance()
		{
			return new VariableDAO();
		}

		/// <summary>
		/// 执行查询，参数依次为 @p0、@p1 ...
		/// </summary>
		public DataTable GetName(string sql, params object[] args)
		{
			return new DataOperator().ExecuteDataTable(sql, args);
		}
	}
}
