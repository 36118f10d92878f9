using System.Data.OleDb;

namespace Com.TELMEBEX.Tool.Common
{
	/// <summary>
	/// OleDb（Access）数据库操作。
	/// </summary>
	public class DbHelperOleDb
	{
		public static string connectionString = "";

		/// <summary>
		/// 执行带参数的 SQL 语句，返回影响的行数。
		/// </summary>
		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
			{
				cmd.Parameters.AddRange(cmdParms);
				connection.Open();
				return cmd.ExecuteNonQuery();
			}
		}
	}
}
