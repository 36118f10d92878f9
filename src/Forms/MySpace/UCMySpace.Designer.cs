using System.Data;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.Forms.MySpace
{
	partial class UCMySpace
	{
		private Panel panelHeader;
		private ImageList imageList1;
		private LinkLabel lnkNoticeManage;
		private LinkLabel lnkNoticeOpen;
		private LinkLabel lnkNoticeNew;

		/// <summary>
		/// The current user's row of Users and UserAccount: read when the space is made and again
		/// by RefreshStatus.
		/// </summary>
		private DataRow account = ReadAccount();

		private static DataRow ReadAccount()
		{
			return new DataOperator().ExecuteDataTable("select u.Tid, u.UserPass, a.* from Users u join UserAccount a on a.UserName = u.UserName where u.UserName = @p0", PubShare.UserName).Rows[0];
		}

		private string seeuserid { get { return account["Tid"].ToString(); } }
		private string empid { get { return account["EmpId"].ToString(); } }
		private string savedPassword { get { return account["UserPass"].ToString(); } }
		private string accountName { get { return account["AccountName"].ToString(); } }
		private string feeUnitType { get { return account["FeeUnitType"].ToString(); } }
		private string feeValue { get { return account["FeeValue"].ToString(); } }
		private string Vitecurrentmoney { get { return account["Vitecurrentmoney"].ToString(); } }
		private string Viteaccountmoney { get { return account["Viteaccountmoney"].ToString(); } }
		private string VitepaymentRebate { get { return account["VitepaymentRebate"].ToString(); } }
		private string Viteintegral { get { return account["Viteintegral"].ToString(); } }
		private string Vitebusinessallowance { get { return account["Vitebusinessallowance"].ToString(); } }
		private string VitetotalEmp { get { return account["VitetotalEmp"].ToString(); } }
		private string VitetotalCustomers { get { return account["VitetotalCustomers"].ToString(); } }
		private string SimFee { get { return account["SimFee"].ToString(); } }
		private string Vmp { get { return account["Vmp"].ToString(); } }

		/// <summary>
		/// Reads the account again and shows it.
		/// </summary>
		private void RefreshStatus()
		{
			this.account = ReadAccount();
			this.ShowAccountInfo();
		}

		/// <summary>
		/// Shows the commissions again, after a commission was edited.
		/// </summary>
		public void updatecf()
		{
			this.LoadWeightCust();
		}
	}
}
