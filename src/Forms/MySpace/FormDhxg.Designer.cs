using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.Business.SysParam;

namespace Com.TELMEBEX.Forms.MySpace
{
	partial class FormDhxg
	{
		private Button btnNew;
		private Button btnDelete;

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.cmbDDN = new ComboBox();
			this.panelFields = new Panel();
			this.label2 = new Label();
			this.cmbType = new ComboBox();
			this.label3 = new Label();
			this.txtName = new TextBox();
			this.btnNew = new Button();
			this.btnDelete = new Button();
			this.btnClose = new Button();
			this.dgvList = new DataGridView();
			this.SuspendLayout();
			// 
			// groupBox1: the dictionary, the filters of panelFields and the buttons
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 22);
			this.label1.Text = "数据字典";
			this.cmbDDN.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDDN.Location = new Point(70, 18);
			this.cmbDDN.Size = new Size(160, 20);
			this.cmbDDN.SelectedIndexChanged += new EventHandler(this.FilterChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(0, 4);
			this.label2.Text = "类型";
			this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbType.Items.AddRange(new object[] { "全部", "系统", "自定义" });
			this.cmbType.Location = new Point(40, 0);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new Size(100, 20);
			this.cmbType.SelectedIndexChanged += new EventHandler(this.FilterChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(160, 4);
			this.label3.Text = "名称";
			this.txtName.Location = new Point(200, 0);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(150, 21);
			this.txtName.TextChanged += new EventHandler(this.FilterChanged);
			this.panelFields.Controls.Add(this.label2);
			this.panelFields.Controls.Add(this.cmbType);
			this.panelFields.Controls.Add(this.label3);
			this.panelFields.Controls.Add(this.txtName);
			this.panelFields.Location = new Point(250, 18);
			this.panelFields.Size = new Size(360, 24);
			this.btnNew.Location = new Point(70, 50);
			this.btnNew.Text = "新建";
			this.btnNew.Click += new EventHandler(this.New_Click);
			this.btnDelete.Location = new Point(155, 50);
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new EventHandler(this.Delete_Click);
			this.btnClose.Location = new Point(240, 50);
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new EventHandler(this.BtnCloseClick);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmbDDN);
			this.groupBox1.Controls.Add(this.panelFields);
			this.groupBox1.Controls.Add(this.btnNew);
			this.groupBox1.Controls.Add(this.btnDelete);
			this.groupBox1.Controls.Add(this.btnClose);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Height = 85;
			// 
			// dgvList
			// 
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.Dock = DockStyle.Fill;
			this.dgvList.ReadOnly = true;
			this.dgvList.RowHeadersDefaultCellStyle.Font = Control.DefaultFont;
			this.dgvList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvListRowPostPaint);
			// 
			// FormDhxg
			// 
			this.ClientSize = new Size(640, 420);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.groupBox1);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "数据字典";
			this.Load += new EventHandler(this.FormDhxgLoad);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A filter changed: the list follows it.
		/// </summary>
		private void FilterChanged(object sender, EventArgs e)
		{
			this.LoadList();
		}

		/// <summary>
		/// The items of the chosen dictionary (of every dictionary in use when none is chosen), of the
		/// chosen type (全部: any) and with the name typed.
		/// </summary>
		private void LoadList()
		{
			DDNEntity ddn = this.cmbDDN.SelectedItem as DDNEntity;
			this.dgvList.DataSource = new DataOperator().ExecuteDataTable("select d.T_CAPTION as 字典, i.ItemType as 类型, i.ItemName as 名称, i.ItemValue as 值 from DDNItem i join DDN d on d.F_DDNAME = i.F_DDNAME where d.RLBK = 1 and (@p0 = '' or i.F_DDNAME = @p0) and (@p1 = '' or i.ItemType = @p1) and i.ItemName like @p2 order by d.F_DDNAME, i.Id",
				ddn == null ? "" : ddn.F_DDNAME, this.cmbType.SelectedIndex > 0 ? this.cmbType.Text : "", "%" + this.txtName.Text + "%");
		}
	}
}
