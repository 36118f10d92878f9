using System;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Sys
{
	/// <summary>
	/// 公告管理: the notices in a list; the chosen one opens below for editing, 保存 saves it and
	/// 删除 deletes it.
	/// </summary>
	public class AgentNoticeManageForm : FormNotice
	{
		private DataGridView dgvNotice;
		private Button btnDelete;

		public AgentNoticeManageForm() : this("")
		{
		}

		/// <summary>
		/// Opens with the notice of the id chosen.
		/// </summary>
		public AgentNoticeManageForm(string id)
		{
			this.dgvNotice = new DataGridView();
			this.dgvNotice.AllowUserToAddRows = false;
			this.dgvNotice.ReadOnly = true;
			this.dgvNotice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvNotice.MultiSelect = false;
			this.dgvNotice.Dock = DockStyle.Fill;
			this.dgvNotice.CellClick += new DataGridViewCellEventHandler(this.DgvNoticeCellClick);
			this.btnDelete = new Button();
			this.btnDelete.Location = new System.Drawing.Point(this.btnSave.Left - 80, this.btnSave.Top);
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new EventHandler(this.BtnDeleteClick);
			this.panelEdit.Controls.Add(this.btnDelete);
			this.Controls.Add(this.dgvNotice);
			this.dgvNotice.BringToFront();
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Text = "公告管理";
			LoadList();
			ShowNotice(id);
		}

		private void LoadList()
		{
			this.dgvNotice.DataSource = new NoticeService().GetNoticeList("");
		}

		private void DgvNoticeCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
				ShowNotice(this.dgvNotice.Rows[e.RowIndex].Cells["Tid"].Value.ToString());
		}

		private void BtnDeleteClick(object sender, EventArgs e)
		{
			if (this.tid != "" && new NoticeService().deleteNotice("Tid = " + Convert.ToInt32(this.tid)))
			{
				ShowNotice("");
				LoadList();
			}
		}

		/// <summary>
		/// After a save the list shows the change and the form stays open.
		/// </summary>
		protected override void Saved()
		{
			LoadList();
		}
	}
}
