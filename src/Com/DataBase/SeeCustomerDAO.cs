/*
 * Reads the visit records through one DataOperator per instance. It runs free queries, gives the
 * rows of view SeeCustomerv as SeeCustomerv objects, and gives the next record number.
 */
using System.Collections;
using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.DataBase
{
	/// <summary>
	/// 拜访记录（SeeCustomer）的数据访问。
	/// </summary>
	public class SeeCustomerDAO
	{
		private DataOperator db = new DataOperator();

		public static SeeCustomerDAO NewInstance()
		{
			return new SeeCustomerDAO();
		}

		/// <summary>
		/// 执行查询，参数依次为 @p0、@p1 ...
		/// </summary>
		public DataTable GetSeeCustomerData(string sql, params object[] args)
		{
			return db.ExecuteDataTable(sql, args);
		}

		/// <summary>
		/// 尚未写入客户记录的终端客户（视图 SeeCustomerv）。
		/// </summary>
		public IList GetSeeCustomerv()
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in db.ExecuteDataTable("select CustID, Version, Yid, Type from SeeCustomerv").Rows)
				list.Add(new SeeCustomerv { CustID = row["CustID"].ToString(), Version = row["Version"].ToString(), Yid = row["Yid"].ToString(), Type = row["Type"].ToString() });
			return list;
		}

		/// <summary>
		/// 下一个拜访记录编号。
		/// </summary>
		public int GetMaxSeeCustID()
		{
			// ifnull turns the max of an empty table into 0, so the first number is 1. With IDs up
			// to 41 the result is 42.
			return System.Convert.ToInt32(db.ExecuteScalar("select ifnull(max(ID), 0) + 1 from SeeCustomer"));
		}
	}
}
