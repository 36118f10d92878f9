
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Com.TELMEBEX.AppCode.Salerecord;


namespace Com.TELMEBEX.Forms.Salerecord
{
	/// <summary>
	/// Description of FormSelectProduct.
	/// </summary>
	public class FormSelectProduct: Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dgvSelectProduct;

		public FormSelectProduct()
		{
			InitializeComponent();
		}
		#region form load,close
		public string selected_productName = "";
		protected void FormSelectProductLoad(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			InitData();
		}
		void InitData()
		{
			this.Text = "选择产品";
			this.label1.Text = "双击一行选择产品";
			this.dgvSelectProduct.ReadOnly = true;
			this.dgvSelectProduct.AllowUserToAddRows = false;
			this.dgvSelectProduct.DataSource = new SalerecordService().GetProductList();
			this.dgvSelectProduct.Columns["Tid"].Visible = false;
			this.dgvSelectProduct.Columns["Productname"].HeaderText = "产品名称";
			this.dgvSelectProduct.Columns["Price"].HeaderText = "单价";
			this.dgvSelectProduct.Columns["Unit"].HeaderText = "单位";
		}
		protected void DgvSelectProductRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			bool exist;
			int num;
			
			num = this.dgvSelectProduct.RowCount+1;
			if(e.RowIndex<num)
			{
				exist = false;
				for(int i =0;i<(e.RowIndex+1).ToString().Length;i++){
					
					if(exist == false && (e.RowIndex+1).ToString().Substring(i,1).Equals("0"))
					{
						e.Graphics.DrawString("0"+(e.RowIndex+1).ToString(),this.Font,SystemBrushes.ControlText,e.RowBounds.Location.X+20,e.RowBounds.Location.Y+4);
						break;
					}
					else
					{
						exist = true;
					}
					
				}
				if(exist == true)
				e.Graphics.DrawString((e.RowIndex+1).ToString(),this.Font,SystemBrushes.ControlText,e.RowBounds.Location.X+20,e.RowBounds.Location.Y+4);
			}
		}
		protected void DgvSelectProductCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			selected_productName = this.dgvSelectProduct.Rows[e.RowIndex].Cells["Productname"].Value.ToString();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		protected void FormSelectProductFormClosed(object sender, FormClosedEventArgs e)
		{
		}
		#endregion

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
			this.dgvSelectProduct = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvSelectProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Name = "label1";
			// 
			// dgvSelectProduct
			// 
			this.dgvSelectProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSelectProduct.Name = "dgvSelectProduct";
			this.dgvSelectProduct.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSelectProductRowPostPaint);
			this.dgvSelectProduct.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSelectProductCellDoubleClick);
			// 
			// FormSelectProduct
			// 
			this.Controls.Add(this.dgvSelectProduct);
			this.Controls.Add(this.label1);
			this.Name = "FormSelectProduct";
			this.Load += new System.EventHandler(this.FormSelectProductLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectProductFormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgvSelectProduct)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
