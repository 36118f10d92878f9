/*
 * Lists the patch records from AddPatchForm.GetAddPatchFields in a read-only grid and opens the
 * dialogs that work on them. Adding and editing both go through OpenEditor. It builds one
 * ColumnEntity per AddPatch column definition, fills the values from the selected row when
 * editing, and hands the list to FormEditNew. The list reloads when the form loads and after the
 * editor and import dialogs close, but not after the patch dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Utils;
using Com.TELMEBEX.BLL.Sys;

namespace Com.TELMEBEX.Forms.NewSys
{
	/// <summary>
	/// 补录管理：补录记录的列表，从这里新增、修改、导入和补录。
	/// </summary>
	public class FormAddPatches : Form
	{
		#region Variables
		private DataGridView dgvList;
		private Panel panel1;
		private Button btnAdd;
		private Button btnEdit;
		private Button btnImport;
		private Button btnPatch;
		private Button btnClose;
		#endregion

		#region Constructor
		public FormAddPatches()
		{
			InitializeComponent();
			this.Load += new EventHandler(FormAddPatchesLoad);
		}
		#endregion

		#region Methods
		protected void FormAddPatchesLoad(object sender, EventArgs e)
		{
			this.ShowList();
		}

		/// <summary>
		/// 刷新补录记录列表。
		/// </summary>
		public void ShowList()
		{
			this.dgvList.DataSource = AddPatchForm.GetAddPatchFields();
		}

		/// <summary>
		/// 打开补录字段的编辑窗口：act 为 "add" 时新增，否则为所改记录的 Tid，row 给出字段的现值。
		/// </summary>
		private void OpenEditor(string act, DataRowView row)
		{
			List<ColumnEntity> list = new List<ColumnEntity>();
			foreach (DataRow dr in new ColumnService().GetColumnList("", "AddPatch").Rows)
			{
				ColumnEntity entity = new ColumnEntity();
				entity.ColumnName = dr["ColumnName"].ToString();
				entity.ColumnComName = dr["ColumnComName"].ToString();
				entity.ColumnComValue = dr["ColumnComValue"].ToString();
				entity.Datatable = dr["Datatable"].ToString();
				// When editing, the bound row needs a column named by every ColumnComName, or the
				// lookup throws.
				entity.ColumnValue = (row == null) ? "" : row[entity.ColumnComName].ToString();
				list.Add(entity);
			}
			// act is a static field shared by every FormEditNew, and it keeps this value until the
			// next caller sets it.
			FormEditNew.act = act;
			using (FormEditNew form = new FormEditNew())
			{
				form.Text = (row == null) ? "新增补录" : "修改补录";
				form.listCFInitial = list;
				form.editMode = "1";
				form.ShowDialog(this);
			}
			this.ShowList();
		}
		#endregion

		#region Events
		protected void BtnAddClick(object sender, EventArgs e)
		{
			this.OpenEditor("add", null);
		}

		/// <summary>
		/// Also wired to the grid's CellDoubleClick; the EventArgs parameter accepts the cell event
		/// arguments through delegate contravariance.
		/// </summary>
		protected void BtnEditClick(object sender, EventArgs e)
		{
			if (this.dgvList.CurrentRow == null)
			{
				MessageBox.Show("请先选择一条补录记录！");
				return;
			}
			DataRowView row = (DataRowView)this.dgvList.CurrentRow.DataBoundItem;
			this.OpenEditor(row["Tid"].ToString(), row);
		}

		protected void BtnImportClick(object sender, EventArgs e)
		{
			FormExplorer.flag = "0";
			FormExplorer.entryMode = "1";
			new clsSetAddpatch().SetAddpatch();
			using (FormExplorer form = new FormExplorer())
			{
				form.Text = "导入补录";
				form.ShowDialog(this);
			}
			this.ShowList();
		}

		protected void BtnPatchClick(object sender, EventArgs e)
		{
			using (FormAddPatch form = new FormAddPatch())
			{
				form.Text = "补录";
				form.ShowDialog(this);
			}
		}

		protected void BtnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		/// <summary>
		/// Buttons sit at x = 20 + i * 90, that is 20, 110, 200, 290 and 380. dgvList is added
		/// before panel1, so the bottom panel docks first and the grid fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvList = new DataGridView();
			this.panel1 = new Panel();
			this.btnAdd = new Button();
			this.btnEdit = new Button();
			this.btnImport = new Button();
			this.btnPatch = new Button();
			this.btnClose = new Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvList
			// 
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.ReadOnly = true;
			this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Dock = DockStyle.Fill;
			this.dgvList.Name = "dgvList";
			this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.BtnEditClick);
			// 
			// buttons
			// 
			Button[] buttons = { this.btnAdd, this.btnEdit, this.btnImport, this.btnPatch, this.btnClose };
			string[] texts = { "新增", "修改", "导入", "补录", "关闭" };
			EventHandler[] handlers = { this.BtnAddClick, this.BtnEditClick, this.BtnImportClick, this.BtnPatchClick, this.BtnCloseClick };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Location = new Point(20 + i * 90, 12);
				buttons[i].Size = new Size(75, 23);
				buttons[i].Text = texts[i];
				buttons[i].Click += handlers[i];
				this.panel1.Controls.Add(buttons[i]);
			}
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(900, 48);
			// 
			// FormAddPatches
			// 
			this.ClientSize = new Size(900, 500);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.panel1);
			this.Name = "FormAddPatches";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "补录管理";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
