/*
 * Reads every AddPatch record in the eleven columns of the patch window, ordered by Tid.
 */
using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.BLL.Sys
{
	/// <summary>
	/// 补录记录。
	/// </summary>
	public class AddPatchForm
	{
		/// <summary>
		/// 补录记录的 11 列，按补录窗口的列序。
		/// </summary>
		public static DataTable GetAddPatchFields()
		{
			// The query takes no parameters, so the whole table comes back.
			return new DataOperator().ExecuteDataTable("select Tid, AccountType, TelInformationId, ProviderName, agent, ApplyDetermned, Dealer, IncomShare, 要求返回日期, AgenPay, executestateDT from AddPatch order by Tid");
		}
	}
}
