/*
 * Writes the visit records of table SeeCustomer through the DataOperator held by each instance.
 * Each method sends one parameterized statement, which opens its own connection. Each reports
 * success as "more than zero rows affected".
 */
using Com.Server.AppCode.DAO;

namespace Com.CustomerInput.BLL
{
	/// <summary>
	/// 拜访记录（SeeCustomer）的新增、修改和删除。
	/// </summary>
	public class SeeCustomerBLL
	{
		private DataOperator db = new DataOperator();

		public static SeeCustomerBLL NewInstance()
		{
			return new SeeCustomerBLL();
		}

		public bool AddSeeCustomer(string version, string content, string valid, string again, string yid, string name, int id,
		                           string level, string time, string category, string type, string source, string weight)
		{
			// The thirteen values bind to @p0 through @p12 in the order of the column list, so a
			// new column must go into both lists at the same position.
			return db.ExecuteNonQuery("insert into SeeCustomer (版本, 内容, 有效, 复访, Yid, 客户名称, ID, 级别, 时间, 分类, 类型, 来源, 权重)" +
			                          " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
			                          version, content, valid, again, yid, name, id, level, time, category, type, source, weight) > 0;
		}

		public bool UpdateSeeCustomer(string id, string content)
		{
			// Only the content changes. The result is false when no row with that ID is affected.
			return db.ExecuteNonQuery("update SeeCustomer set 内容 = @p0 where ID = @p1", content, id) > 0;
		}

		public bool DeleteSeeCustomer(string id)
		{
			return db.ExecuteNonQuery("delete from SeeCustomer where ID = @p0", id) > 0;
		}
	}
}
