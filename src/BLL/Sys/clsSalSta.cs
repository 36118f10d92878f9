using System.Data;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.BLL.Sys
{
	/// <summary>
	/// 提成统计: the employees and their commissions per line.
	/// </summary>
	public class clsSalSta
	{
		private readonly DataOperator db = new DataOperator();

		/// <summary>
		/// The current user's employee id, in Column1.
		/// </summary>
		public DataTable GetEmpid()
		{
			return db.ExecuteDataTable("select EmpId as Column1 from UserAccount where UserName = @p0", PubShare.UserName);
		}

		/// <summary>
		/// The employee's rank.
		/// </summary>
		public DataTable GetManager(string empid)
		{
			return db.ExecuteDataTable("select rank from custmanageremp where CustManagerEmpID = @p0", empid);
		}

		/// <summary>
		/// Every employee: id, name.
		/// </summary>
		public DataTable GetEmpAll()
		{
			return db.ExecuteDataTable("select CustManagerEmpID, custmanagername from custmanageremp order by CustManagerEmpID");
		}

		/// <summary>
		/// The employee's commission lines set up between the dates, by a word of the customer's name
		/// and of the line number, in the eighteen columns of the statistics grid.
		/// </summary>
		public DataTable GetUsedFeeCheck(string empid, string start, string end, string name, string selected)
		{
			return db.ExecuteDataTable("select f.SetupRewardId, f.TelInformationId, f.EmpId, f.ManageCustID, f.SetupIdTypeId, f.CustomerId, f.UsedFee, f.RewardScore, f.RewardAmount, f.RewardRate, e.custmanagername as EmpName, c.UnitName as CustomerName, f.Status, f.UpdateDT, t.SetupIdTypeDescrption, f.SetupDate, f.Remark, f.Salary"
				+ " from EmpUsedFee f left join custmanageremp e on e.CustManagerEmpID = f.EmpId left join Customer c on c.Id = f.CustomerId left join SetupIdType t on t.SetupIdTypeId = f.SetupIdTypeId"
				+ " where f.EmpId = @p0 and f.SetupDate >= @p1 and f.SetupDate <= @p2 and ifnull(c.UnitName, '') like @p3 and f.TelInformationId like @p4 order by f.SetupDate",
				empid, start, end, "%" + name + "%", "%" + selected + "%");
		}

		/// <summary>
		/// One row of five column captions.
		/// </summary>
		public DataTable GetCostSalstatic()
		{
			return db.ExecuteDataTable("select Caption0, Caption1, Caption2, Caption3, Caption4 from CostSalstatic");
		}
	}
}
