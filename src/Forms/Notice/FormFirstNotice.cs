/*
 * Notice entry form with an id text box, two date pickers, and submit and return buttons; every
 * path that leaves the form ends by disposing it.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Web.UI.WebControls ;

using Com.DataScript;
using Com.APP.WorkPlan;


namespace Com.TELMEBEX.Forms.Notice
{
	/// <summary>
	/// Description of FormFirstNotice.
	/// </summary>
	public partial class FormFirstNotice : Form
	{
		/// <summary>
		/// Never assigned here, so the null check in Dispose skips it.
		/// </summary>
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
			// btnNoticeSubmit
			// 
			this.btnNoticeSubmit.Name = "btnNoticeSubmit";
			this.btnNoticeSubmit.Text = "提交";
			this.btnNoticeSubmit.UseVisualStyleBackColor = true;
			this.btnNoticeSubmit.Click += new System.EventHandler(this.BtnNoticeSubmitClick);
			// 
			// btnReturn
			// 
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Text = "返回";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.BtnReturnClick);
			// 
			// txtBoxNoticeId
			// 
			this.txtBoxNoticeId.Name = "txtBoxNoticeId";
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
			this.Name = "FormFirstNotice";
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
		}
		#endregion
		
		#region 编辑回访

		#region 返回
		protected void BtnReturnClick(object sender, EventArgs e)
		{
			// Close raises FormClosed, whose handler already disposes the form before the next
			// line runs.
			this.Close();
			this.Dispose();
		}
		#endregion
		
		#endregion
		protected void FormFirstNoticeFormClosed(object sender, FormClosedEventArgs e)
		{
			// Disposing here covers closes that don't go through BtnReturnClick, such as the
			// window's close box.
			this.Dispose();
		}
		void DoShowServiceInfo(object e, EventArgs x)
		{
			// Trim strips surrounding whitespace so a padded entry is passed as the bare id.
			this.ShowServiceInfo(this.txtBoxNoticeId.Text.Trim());
		}
		
	}
}
