using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.BLL.Sys
{
	/// <summary>
	/// 客服工作状态
	/// </summary>
	public class clsKeFuGongWorkState
	{
		/// <summary>
		/// One row, one column: 在岗 or 离岗 for the user.
		/// </summary>
		public DataTable GetIsWorking(string uid)
		{
			return new DataOperator().ExecuteDataTable("select if(IsWorking = 1, '在岗', '离岗') as 工作状态 from KeFuWorkState where Uid = @p0", uid);
		}
	}
}
