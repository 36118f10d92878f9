using System;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Notice
{
	partial class FormFirstNotice
	{
		/// <summary>
		/// Shows the notice with this id: its dates in the pickers, its content and publishing date in
		/// the info labels. An id without a notice is shown as a new one.
		/// </summary>
		void ShowServiceInfo(string id)
		{
			NoticeEntity entity = new NoticeService().getNoticeInfo(id);
			if (entity == null)
			{
				this.label5.Text = "新通知";
				this.label6.Text = "";
				return;
			}
			if (entity.Begdate != "")
				this.dateTimePicker1.Value = Convert.ToDateTime(entity.Begdate);
			if (entity.Enddate != "")
				this.dateTimePicker2.Value = Convert.ToDateTime(entity.Enddate);
			this.label5.Text = entity.Noticecontent;
			this.label6.Text = "发布日期：" + entity.Publicdate;
		}
	}
}
