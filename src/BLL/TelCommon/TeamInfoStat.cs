using System.Data;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.BLL.TelCommon
{
	/// <summary>
	/// 团队（组）个人信息: the current user's team.
	/// </summary>
	public class TeamInfoStat
	{
		public TeamInfoStat(Control space)
		{
		}

		/// <summary>
		/// The team's name, members and opened lines; empty when the user has no team.
		/// </summary>
		public string GetTeamInfo()
		{
			DataTable dt = new DataOperator().ExecuteDataTable("select o.OrganizationName, (select count(*) from custmanageremp m where m.OrganizationId = o.OrganizationId) as members, (select count(*) from AppFeeDetail f where f.GroupId = o.OrganizationId) as opened from UserAccount a join custmanageremp e on e.CustManagerEmpID = a.EmpId join OrganizationInformation o on o.OrganizationId = e.OrganizationId where a.UserName = @p0", PubShare.UserName);
			if (dt.Rows.Count == 0)
				return "";
			return "团队：" + dt.Rows[0][0] + "　成员：" + dt.Rows[0][1] + " 人　开户：" + dt.Rows[0][2] + " 户";
		}
	}
}
