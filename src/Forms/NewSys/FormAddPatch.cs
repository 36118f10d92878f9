/*
 * Dialog that lists the add-patch fields from AddPatchForm.GetAddPatchFields in DgvNew. On Load it
 * hooks the CommonSet handlers on the form's top-level controls, runs clsSetAddpatch.SetAddpatch
 * and then binds the grid. Each painted row shades its executestateDT cell by whether 要求返回日期 is
 * empty, and gets a row number. Closing the form calls ShowList on its owner, so the form must be
 * shown with a FormAddPatches owner.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode.Utils;
using Com.TELMEBEX.AppCode;
using Com.TELMEBEX.BLL.Sys;
using Com.TELMEBEX.Tool.Common;

namespace Com.TELMEBEX.Forms.NewSys
{
	/// <summary>
	/// Description of addpatch.
	/// </summary>
	public partial class FormAddPatch : Form
	{
		#region Variables
		private string groupText;
		public string act ="";
		private string groupLocation;
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private DataGridView DgvNew;
		private Button btnOK;
		private Button btnCancel;
		private GroupBox groupBox_Operate;
		private Panel panel1;
		#endregion
		
		#region Constructor
		public FormAddPatch()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
            this.Load += new EventHandler(FormAddPatchLoad);
            this.DgvNew.CellContentClick += new DataGridViewCellEventHandler(DgvNewCellContentClick);
            this.DgvNew.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DgvNewRowPostPaint);
            this.FormClosed += new FormClosedEventHandler(FormAddPatchFormClosed);
		}
		#endregion
        #region Methods
		#region Form Functions
		protected void FormAddPatchLoad(object sender, EventArgs e)
		{
            // Only direct children (groupBox1 and panel1) get the handlers, not the controls
            // nested inside them.
            foreach (Control control in base.Controls)
            {
                control.Click += new EventHandler(this.CommonSet.CommonClick);
                control.GotFocus += new EventHandler(this.CommonSet.CommonGotFocus);
            }
            this.LoadSettings();
            this.GetAddPatchFields();            
		}
		private void LoadSettings()
		{
			clsSetAddpatch setAddpatch = new clsSetAddpatch();
			setAddpatch.SetAddpatch();
			
		}
		private void GetAddPatchFields()
		{
		    DataTable table=Com.TELMEBEX.BLL.Sys.AddPatchForm.GetAddPatchFields();
		    DgvNew.DataSource = table;
		    // Columns are hidden and locked by position, so the field table must keep its column
		    // order and have at least 11 columns.
		    DgvNew.Columns[0].Visible = false;
		    DgvNew.Columns[1].Visible = false;
		    DgvNew.Columns[5].Visible = false;
		    DgvNew.Columns[6].Visible = false;
		    DgvNew.Columns[8].Visible = false;
		    DgvNew.Columns[3].ReadOnly = true;
		    DgvNew.Columns[4].ReadOnly = true;
		    DgvNew.Columns[7].ReadOnly = true;
		    DgvNew.Columns[10].ReadOnly = true;

		    DgvNew.Columns[3].Width = 160;
		    DgvNew.Columns[4].Width = 100;
		    DgvNew.Columns[7].Width = 80;
		    DgvNew.Columns[10].Width = 80;
		}
		protected void DgvNewCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		protected void DgvNewRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			int ii = e.RowIndex;
			// Rows with no 要求返回日期 get a white executestateDT cell; rows with one get yellow-green.
			// Both columns are looked up by name, so the bound table must contain them.
			if(DgvNew.Rows[ii].Cells["要求返回日期"].Value== DBNull.Value){
					DgvNew.Rows[ii].Cells["executestateDT"].Style.BackColor =Color.White;
				}else{
					DgvNew.Rows[ii].Cells["executestateDT"].Style.BackColor=Color.YellowGreen;
				}
			    Brush brush = Brushes.Black;
            String RowIndex = (e.RowIndex + 1).ToString();
            if (RowIndex == "0")
            {
                return;
            }
            int YSpace = 3;
            RectangleF rect = new RectangleF(e.RowBounds.Left + 2, e.RowBounds.Top + YSpace, this.DgvNew.RowHeadersWidth - 4, e.RowBounds.Height - YSpace);
            // Falls back to the grid's font when the row style has none.
            e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font ?? this.DgvNew.Font, brush, rect);
		}
		#endregion
		/// <summary>
		/// The cast fails unless the dialog was shown with a FormAddPatches as its owner.
		/// </summary>
		protected void FormAddPatchFormClosed(object sender, FormClosedEventArgs e)
		{
			((FormAddPatches)this.Owner).ShowList();
		}
		protected void BtnCancleClick(object sender, EventArgs e)
		{
			this.Close();
		}
		#region disposed
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion
		
		/// <summary>
		/// btnOK has DialogResult OK, so clicking it closes a modally shown dialog with that result
		/// without any click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.DgvNew = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.groupBox_Operate = new GroupBox();
			this.panel1 = new Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox_Operate.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DgvNew);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			// 
			// DgvNew
			// 
			this.DgvNew.AllowUserToAddRows = false;
			this.DgvNew.Dock = DockStyle.Fill;
			this.DgvNew.Name = "DgvNew";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(20, 15);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "确定";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new Point(110, 15);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new EventHandler(this.BtnCancleClick);
			// 
			// groupBox_Operate
			// 
			this.groupBox_Operate.Controls.Add(this.btnOK);
			this.groupBox_Operate.Controls.Add(this.btnCancel);
			this.groupBox_Operate.Dock = DockStyle.Fill;
			this.groupBox_Operate.Name = "groupBox_Operate";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox_Operate);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(800, 50);
			// 
			// FormAddPatch
			// 
			this.ClientSize = new Size(800, 500);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Name = "FormAddPatch";
			this.Text = "FormAddPatch";
			this.groupBox1.ResumeLayout(false);
			this.groupBox_Operate.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
