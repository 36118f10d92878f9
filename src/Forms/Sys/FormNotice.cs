/*
 * Edits one notice: an empty tid means a new notice, otherwise the one with that tid. ShowNotice
 * fills the four boxes and sets tid. 保存 adds or updates through NoticeService, and only on success
 * calls the virtual Saved, which closes the dialog here and reloads the list in
 * AgentNoticeManageForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Sys
{
	/// <summary>
	/// 新建通知: one notice's content, addressees and dates; 保存 adds it (or, with a tid, saves it).
	/// </summary>
	public class FormNotice : Form
	{
		protected string tid = "";
		protected Panel panelEdit;
		protected TextBox txtContent;
		protected TextBox txtObject;
		protected TextBox txtBegdate;
		protected TextBox txtEnddate;
		protected Button btnSave;

		public FormNotice()
		{
			InitializeComponent();
			this.txtBegdate.Text = DateTime.Now.ToString("yyyy-MM-dd");
			this.txtEnddate.Text = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Rows after the first are moved 40 extra pixels down to clear the 61-pixel multiline
		/// content box, which spans y 12 to 73, so the addressee box starts at 82.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelEdit = new Panel();
			this.txtContent = new TextBox();
			this.txtObject = new TextBox();
			this.txtBegdate = new TextBox();
			this.txtEnddate = new TextBox();
			this.btnSave = new Button();
			string[] captions = { "通知内容", "通知对象", "开始日期", "结束日期" };
			TextBox[] boxes = { this.txtContent, this.txtObject, this.txtBegdate, this.txtEnddate };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new Point(12, 15 + i * 30 + (i > 0 ? 40 : 0));
				label.Text = captions[i];
				boxes[i].Location = new Point(80, 12 + i * 30 + (i > 0 ? 40 : 0));
				boxes[i].Size = new Size(300, 21);
				this.panelEdit.Controls.Add(label);
				this.panelEdit.Controls.Add(boxes[i]);
			}
			this.txtContent.Multiline = true;
			this.txtContent.Height = 61;
			this.btnSave.Location = new Point(305, 172);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.BtnSaveClick);
			this.panelEdit.Controls.Add(this.btnSave);
			this.panelEdit.Dock = DockStyle.Bottom;
			this.panelEdit.Height = 205;
			this.Controls.Add(this.panelEdit);
			this.ClientSize = new Size(400, 205);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "新建通知";
		}

		/// <summary>
		/// Shows the notice with the tid for editing; an unknown tid clears the fields for a new one.
		/// </summary>
		protected void ShowNotice(string id)
		{
			NoticeEntity entity = new NoticeService().getNoticeInfo(id);
			// A missing notice also clears the dates, unlike the constructor's defaults of today
			// and today plus seven days.
			this.tid = entity == null ? "" : id;
			this.txtContent.Text = entity == null ? "" : entity.Noticecontent;
			this.txtObject.Text = entity == null ? "" : entity.Noticeobjecttext;
			this.txtBegdate.Text = entity == null ? "" : entity.Begdate;
			this.txtEnddate.Text = entity == null ? "" : entity.Enddate;
		}

		private void BtnSaveClick(object sender, EventArgs e)
		{
			NoticeService service = new NoticeService();
			// An existing notice is read again so that fields the form does not show are kept in
			// the update.
			NoticeEntity entity = this.tid == "" ? null : service.getNoticeInfo(this.tid);
			if (entity == null)
			{
				entity = new NoticeEntity();
				entity.Memberid = PubShare.Memberid;
				entity.Username = PubShare.UserName;
				entity.Noticeobject = "";
			}
			entity.Noticecontent = this.txtContent.Text;
			entity.Noticeobjecttext = this.txtObject.Text;
			entity.Begdate = this.txtBegdate.Text;
			entity.Enddate = this.txtEnddate.Text;
			if (this.tid == "" ? service.AddNotice(entity) : service.updateNoticeInfo(entity, this.tid))
				Saved();
		}

		/// <summary>
		/// After a save: the dialog closes.
		/// </summary>
		protected virtual void Saved()
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}
