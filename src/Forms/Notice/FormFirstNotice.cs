using System;
using System.Data.OleDb;
using System.Windows.Forms;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;


namespace Com.TELMEBEX.Forms.Notice
{
	/// <summary>
	/// Description of FormFirstNotice.
	/// </summary>
	public partial class FormFirstNotice : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnNoticeSubmit;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.TextBox txtBoxNoticeId;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox2;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnNoticeSubmit = new System.Windows.Forms.Button();
			this.btnReturn = new System.Windows.Forms.Button();
			this.txtBoxNoticeId = new System.Windows.Forms.TextBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// label1, label2, label3: captions of the id and the two dates
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 23);
			this.label1.Text = "编号";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 55);
			this.label2.Text = "开始日期";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 87);
			this.label3.Text = "结束日期";
			// 
			// dateTimePicker1, dateTimePicker2
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(100, 52);
			this.dateTimePicker1.Size = new System.Drawing.Size(220, 21);
			this.dateTimePicker2.Location = new System.Drawing.Point(100, 84);
			this.dateTimePicker2.Size = new System.Drawing.Size(220, 21);
			// 
			// groupBox1: a rule under the dates; groupBox2: the frame of the notice's info
			// 
			this.groupBox1.Location = new System.Drawing.Point(12, 116);
			this.groupBox1.Size = new System.Drawing.Size(316, 2);
			this.groupBox2.Location = new System.Drawing.Point(12, 124);
			this.groupBox2.Size = new System.Drawing.Size(316, 80);
			this.groupBox2.Text = "通知信息";
			// 
			// label4, label5, label6: the content caption, the content and the publishing date
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 145);
			this.label4.Text = "通知内容";
			this.label5.Location = new System.Drawing.Point(100, 145);
			this.label5.Size = new System.Drawing.Size(220, 30);
			this.label6.Location = new System.Drawing.Point(100, 178);
			this.label6.Size = new System.Drawing.Size(220, 18);
			// 
			// btnNoticeSubmit
			// 
			this.btnNoticeSubmit.Location = new System.Drawing.Point(160, 214);
			this.btnNoticeSubmit.Size = new System.Drawing.Size(75, 25);
			this.btnNoticeSubmit.Name = "btnNoticeSubmit";
			this.btnNoticeSubmit.Text = "提交";
			this.btnNoticeSubmit.UseVisualStyleBackColor = true;
			this.btnNoticeSubmit.Click += new System.EventHandler(this.BtnNoticeSubmitClick);
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(245, 214);
			this.btnReturn.Size = new System.Drawing.Size(75, 25);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Text = "返回";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.BtnReturnClick);
			// 
			// txtBoxNoticeId
			// 
			this.txtBoxNoticeId.Location = new System.Drawing.Point(100, 20);
			this.txtBoxNoticeId.Size = new System.Drawing.Size(220, 21);
			this.txtBoxNoticeId.Name = "txtBoxNoticeId";
			this.txtBoxNoticeId.Leave += new System.EventHandler(this.DoShowServiceInfo);
			// 
			// FormFirstNotice
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnNoticeSubmit);
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.txtBoxNoticeId);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.dateTimePicker2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.groupBox2);
			this.ClientSize = new System.Drawing.Size(340, 252);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "FormFirstNotice";
			this.Text = "通知公告";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFirstNoticeFormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public FormFirstNotice()
		{
			InitializeComponent();
		}
		
		#region 提交
		
		protected void BtnNoticeSubmitClick(object sender, EventArgs e)
		{
			// Saves the date range under the id: the notice with that id is updated, otherwise a new
			// notice for the current member is added.
			string id = this.txtBoxNoticeId.Text.Trim();
			NoticeService service = new NoticeService();
			NoticeEntity entity = service.getNoticeInfo(id);
			bool exists = entity != null;
			if (!exists)
			{
				entity = new NoticeEntity();
				entity.Tid = id;
				entity.Memberid = PubShare.Memberid;
				entity.Noticeobject = PubShare.Memberid;
				entity.Username = PubShare.UserName;
			}
			entity.Begdate = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
			entity.Enddate = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
			if (!exists)
				entity.Noticecontent = "通知" + id + "：" + entity.Begdate + " 至 " + entity.Enddate;
			try
			{
				bool saved = exists ? service.updateNoticeInfo(entity, id) : service.AddNotice(entity);
				MessageBox.Show(saved ? "保存成功！" : "保存失败！", "通知公告");
			}
			catch (Exception ex)
			{
				MessageBox.Show("保存失败：" + ex.Message, "通知公告");
			}
			this.ShowServiceInfo(id);
		}
		#endregion
		
		#region 编辑回访

		#region 返回
		protected void BtnReturnClick(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}
		#endregion
		
		#endregion
		protected void FormFirstNoticeFormClosed(object sender, FormClosedEventArgs e)
		{
			this.Dispose();
		}
		void DoShowServiceInfo(object sender, EventArgs e)
		{
			this.ShowServiceInfo(this.txtBoxNoticeId.Text.Trim());
		}
		
	}
}
