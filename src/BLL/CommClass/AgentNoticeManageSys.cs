using System;
using System.Data;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.BLL.CommClass
{
	/// <summary>
	/// 公告管理: the notices of NoticeService as the space's notice grid shows them.
	/// </summary>
	public static class AgentNoticeManageSys
	{
		/// <summary>
		/// One page of the notices published up to the date (newest first), by the publisher and a
		/// word of the content when given: 编号, 发布日期, 通知内容, 发布人, 关联号.
		/// </summary>
		public static DataSet AgentNoticeManageSysGet(string username, string content, string date, int page, int size)
		{
			string condition = "CreateDate < '" + Convert.ToDateTime(date).AddDays(1).ToString("yyyy-MM-dd") + "'";
			if (username != "")
				condition += " and Username = '" + ToolLicense.ProcInjection(username) + "'";
			if (content != "")
				condition += " and Noticecontent like '%" + ToolLicense.ProcInjection(content) + "%'";
			DataTable dt = new NoticeService().GetNoticeList(condition).DefaultView.ToTable(false, "Tid", "Publicdate", "Noticecontent", "Username", "Seeid");
			string[] captions = { "编号", "发布日期", "通知内容", "发布人", "关联号" };
			for (int i = 0; i < captions.Length; i++)
				dt.Columns[i].ColumnName = captions[i];
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
				if (i < (page - 1) * size || i >= page * size)
					dt.Rows.RemoveAt(i);
			DataSet ds = new DataSet();
			ds.Tables.Add(dt);
			return ds;
		}
	}
}
