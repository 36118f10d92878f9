/*
 * Lists sale records a page at a time, filtered by customer, product, keyword and an optional
 * sale-date range, and shows totals in three group boxes. It also lets the user add, edit in place
 * and delete records. On Load, InitControls fills the product and customer lists, then LoadData
 * fetches the current page from SalerecordService using the condition built by BuildQuery. A
 * one-minute timer repeats LoadData unless a cell is being edited, and every filter change goes
 * through Button1Click, which resets to page 1. BuildQuery and Arg share queryArgs, so the
 * condition text and its value list are always rebuilt together in one pass.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.Forms;

#endregion

namespace Com.TELMEBEX.Forms.Salerecord
{
	public class UCSalerecord : UserControl
	{
		/// <summary>
		/// Page count from the last LoadData; being static, it is shared by every instance of this
		/// control.
		/// </summary>
		public static double allPages=0;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button button1;
		private Panel panel1;
		private Panel panel2;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private GroupBox groupBox1;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private GroupBox groupBox2;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private GroupBox groupBox3;
		private Label label23;
		private Panel panel3;
		private Panel panel4;
		private Label label24;
		private ComboBox comboBox1;
		private Label label25;
		private ToolTip toolTip1;
		private ComboBox comboBox2;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private Label label30;
		private TextBox textBox1;
		private System.Windows.Forms.Timer timer1;
		private Panel panel5;
		private TextBox textBox2;
		private TextBox textBox3;
		private MonthCalendar monthCalendar1;
		private MonthCalendar monthCalendar2;
		private Label label31;
		private CheckBox checkBox1;
		private LinkLabel linkLabel1;
		private Label label32;
		private Label label33;
		private LinkLabel linkLabel2;
		private LinkLabel linkLabel3;
		private Button button2;
		private DataGridView dataGridView1;
		private TextBox textBox4;
		private Panel panel6;
		private Panel panel7;
		private Panel panel8;
		private Label label34;
		private Panel panel9;
		private Label label35;
		private Label label36;
		private Label label37;
		private Label label38;
		private GroupBox groupBox4;
		private Label label39;
		private Panel panel10;
		private Panel panel11;
		private Label label40;
		private GroupBox groupBox5;
		/// <summary>
		/// The page shown (from 1), the rows of it, the products and the values of BuildQuery's condition.
		/// </summary>
		int pageIndex = 1;
		DataTable dtSale;
		DataTable products;
		List<object> queryArgs = new List<object>();
		
		public UCSalerecord()
		{
			// Hooks Load to UCSalerecordLoad, so the lists are filled on Load, not in the
			// constructor.
			InitializeComponent();
		}
		//-----------------------------------
		void InitControls()
		{
			// The pattern has a literal 01 in the day place, so the start box holds the first day
			// of the current month.
			textBox1.Text = DateTime.Today.ToString("yyyy-MM-01");
			// textBox2 is the end of the date filter and textBox3 the sale date for new records;
			// both start at today.
			textBox2.Text = textBox3.Text = DateTime.Today.ToString("yyyy-MM-dd");
			// Kept in a field because Button2Click looks up the price of the chosen product by
			// name in these rows.
			products = new SalerecordService().GetProductList();
			// Entry 0 means no product filter; BuildQuery only filters when SelectedIndex is above
			// 0, so this entry must stay first.
			comboBox2.Items.Add("全部产品");
			foreach (DataRow row in products.Rows)
				comboBox2.Items.Add(row["Productname"].ToString());
			// Moving from -1 to 0 raises ComboBox2SelectedIndexChanged, so a first LoadData
			// already runs here, before the customer list is bound.
			comboBox2.SelectedIndex = 0;
			DataTable customers = new DataOperator().ExecuteDataTable("select Id, UnitName, Category from Customer order by Id");
			// A blank row with only UnitName set is put at position 0, so index 0 means all
			// customers; its Id stays empty, which is why Button2Click rejects it.
			DataRow all = customers.NewRow();
			all["UnitName"] = "全部客户";
			customers.Rows.InsertAt(all, 0);
			comboBox1.DisplayMember = "UnitName";
			comboBox1.ValueMember = "Id";
			// DisplayMember and ValueMember are set first so the binding uses those columns;
			// SelectedValue then returns the Id.
			comboBox1.DataSource = customers;
		}
		//-----------------------------------
		void LoadData()
		{
			// C# evaluates arguments left to right, so BuildQuery refills queryArgs before ToArray
			// copies it.
			dtSale = new SalerecordService().getSalerecordList(pageIndex, BuildQuery(), queryArgs.ToArray());
			// For example, 45 matching records at 20 per page give ceil(2.25) = 3 pages; zero
			// records give 0 pages.
			allPages = Math.Ceiling(SalerecordService.recordcount / (double)SalerecordService.pagesize);
			// If the page is now past the end (after a delete or a narrower filter), step back one
			// page and reload; the recursion stops at page 1.
			if (pageIndex > allPages && pageIndex > 1) {
				pageIndex--;
				LoadData();
				return;
			}
			dataGridView1.DataSource = dtSale;
			// Headers are given by position, so they depend on the first eleven columns of the
			// result keeping this order.
			string[] heads = { "编号", "客户", "客户类别", "产品", "应收", "已收", "欠款", "销售日期", "回款日期", "备注", "经办人" };
			for (int i = 0; i < heads.Length; i++)
				dataGridView1.Columns[i].HeaderText = heads[i];
			// Tid is hidden but stays in the row, where CellEndEdit and LabelClick read it.
			dataGridView1.Columns["Tid"].Visible = false;
			// Arrears is computed in DataGridView1CellEndEdit from the two amounts, so it is not
			// typed directly.
			dataGridView1.Columns["Levelname"].ReadOnly = dataGridView1.Columns["Arrears"].ReadOnly = dataGridView1.Columns["Username"].ReadOnly = true;
			dataGridView1.Columns["Saledate"].DefaultCellStyle.Format = dataGridView1.Columns["Backdate"].DefaultCellStyle.Format = "yyyy-MM-dd";
			dataGridView1.Columns["Receivable"].DefaultCellStyle.Format = dataGridView1.Columns["Collections"].DefaultCellStyle.Format = dataGridView1.Columns["Arrears"].DefaultCellStyle.Format = "0.00";
			ShowData();
			UpdatePageInfo();
		}
		//-----------------------------------
		void UpdatePageInfo()
		{
			label32.Text = "第 " + pageIndex + " / " + allPages + " 页";
			label33.Text = "共 " + SalerecordService.recordcount + " 条";
			// First and previous are enabled only past page 1, and next only before the last page.
			linkLabel1.Enabled = linkLabel2.Enabled = pageIndex > 1;
			linkLabel3.Enabled = pageIndex < allPages;
		}
		//-----------------------------------
		void ShowData()
		{
			// Passes the nine value labels (today, this month, all; three each) and the current
			// user to the service, which fills them.
			new SalerecordService().GetSaleStaticInfo(label6, label8, label10, label12, label14, label16, label18, label20, label22, PubShare.UserName);
		}
		//-----------------------------------
		void UCSalerecordLoad(object sender, EventArgs e)
		{
			// The lists must exist before LoadData, because BuildQuery reads both combo boxes; the
			// timer starts only after the first load.
			InitControls();
			LoadData();
			timer1.Start();
		}
		//-----------------------------------
		void Button1Click(object sender, EventArgs e)
		{
			// A new filter can change the page count, so the result is always shown from page 1.
			pageIndex = 1;
			LoadData();
		}
		//-----------------------------------
		string BuildQuery()
		{
			// Restarting the list makes placeholders number from @p0 again.
			queryArgs.Clear();
			// An always-true start lets each condition be appended with a leading "and".
			string query = "1 = 1";
			if (comboBox1.SelectedIndex > 0)
				query += " and Seeid = " + Arg(comboBox1.SelectedValue);
			if (comboBox2.SelectedIndex > 0)
				query += " and Productname = " + Arg(comboBox2.Text);
			if (checkBox1.Checked)
				query += " and Saledate >= " + Arg(Convert.ToDateTime(textBox1.Text)) + " and Saledate <= " + Arg(Convert.ToDateTime(textBox2.Text));
			if (textBox4.Text.Trim() != "")
			{
				// One placeholder is used three times; for example, with a customer and keyword
				// abc the condition is "1 = 1 and Seeid = @p0 and (Custname like @p1 or
				// Productname like @p1 or Remark like @p1)" with values [Id, "%abc%"].
				string key = Arg("%" + textBox4.Text.Trim() + "%");
				query += " and (Custname like " + key + " or Productname like " + key + " or Remark like " + key + ")";
			}
			return query;
		}
		string Arg(object value)
		{
			// The placeholder number is the index of the value just added, so the text and the
			// list stay aligned.
			queryArgs.Add(value);
			return "@p" + (queryArgs.Count - 1);
		}
		//-----------------------------------
		void Button2Click(object sender, EventArgs e)
		{
			// Index 0 is the inserted all-customers row, which has no Id to record the sale
			// against.
			if (comboBox1.SelectedIndex <= 0) {
				MessageBox.Show("请先在“客户”中选择客户。", "新增销售");
				return;
			}
			using (FormSelectProduct form = new FormSelectProduct()) {
				if (form.ShowDialog() != DialogResult.OK)
					return;
				// The combo box is bound to a DataTable, so its items are DataRowView objects with
				// the Customer columns.
				DataRowView customer = (DataRowView)comboBox1.SelectedItem;
				SalerecordEntity entity = new SalerecordEntity();
				entity.Seeid = customer["Id"].ToString();
				entity.Custname = customer["UnitName"].ToString();
				entity.Levelname = customer["Category"].ToString();
				entity.Productname = form.selected_productName;
				// If no product row matches, Receivable and Arrears stay unset; if several match,
				// the last one's price is used.
				foreach (DataRow row in products.Rows)
					if (row["Productname"].ToString() == entity.Productname)
						entity.Receivable = entity.Arrears = row["Price"].ToString();
				// A new sale has nothing collected, so arrears starts equal to the price.
				entity.Collections = "0";
				entity.Saledate = textBox3.Text;
				entity.Username = PubShare.UserName;
				entity.Memberid = PubShare.Memberid;
				new SalerecordService().AddSalerecord(entity);
			}
			// Reached only after an add, since a cancelled dialog returns from inside the using
			// block.
			LoadData();
		}
		//-----------------------------------
		void Timer1Tick(object sender, EventArgs e)
		{
			// Rebinding during an edit would drop the value being typed, so the reload waits for
			// the next tick.
			if (!dataGridView1.IsCurrentCellInEditMode)
				LoadData();
		}
		//-----------------------------------
		void DataGridView1CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		//-----------------------------------
		void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// The grid is set to EditProgrammatically, so this is the only way an edit starts;
			// header cells give index -1 and are skipped.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
				dataGridView1.BeginEdit(true);
		}
		//-----------------------------------
		void DataGridView1CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataRowView view = (DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem;
			// Commits the pending cell value into the DataRow before its fields are read.
			view.EndEdit();
			DataRow row = view.Row;
			decimal receivable, collections;
			// A value that fails to parse counts as 0.
			decimal.TryParse(row["Receivable"].ToString(), out receivable);
			decimal.TryParse(row["Collections"].ToString(), out collections);
			// For example, receivable 100.00 with 30 collected writes 70.00 back to the read-only
			// Arrears cell.
			row["Arrears"] = receivable - collections;
			SalerecordEntity entity = new SalerecordEntity();
			entity.Tid = row["Tid"].ToString();
			entity.Custname = row["Custname"].ToString();
			entity.Productname = row["Productname"].ToString();
			entity.Receivable = receivable.ToString();
			entity.Collections = collections.ToString();
			entity.Arrears = (receivable - collections).ToString();
			entity.Saledate = string.Format("{0:yyyy-MM-dd}", row["Saledate"]);
			entity.Backdate = string.Format("{0:yyyy-MM-dd}", row["Backdate"]);
			entity.Remark = row["Remark"].ToString();
			new SalerecordService().UpdateSalerecord(entity);
			// Only the totals are reloaded; the grid keeps its rows and position.
			ShowData();
		}
		//-----------------------------------
		void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Going to the first page is the same as a fresh query.
			Button1Click(sender, e);
		}
		//-----------------------------------
		void LinkLabel2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Enabled only above page 1 by UpdatePageInfo, so the index stays at least 1.
			pageIndex--;
			LoadData();
		}
		//-----------------------------------
		void LinkLabel3LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Enabled only below allPages, so the index never passes the last page.
			pageIndex++;
			LoadData();
		}
		//-----------------------------------
		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
			Button1Click(sender, e);
		}
		//-----------------------------------
		void ComboBox2SelectedIndexChanged(object sender, EventArgs e)
		{
			Button1Click(sender, e);
		}
		//-----------------------------------
		void TextBox1MouseClick(object sender, MouseEventArgs e)
		{
			// The calendar is placed under the box it was opened from, and the box is recorded so
			// the picked date goes back to it.
			ShowCalendar(monthCalendar1, textBox1);
		}
		//-----------------------------------
		void TextBox2MouseClick(object sender, MouseEventArgs e)
		{
			ShowCalendar(monthCalendar2, textBox2);
		}
		//-----------------------------------
		void TextBox3MouseClick(object sender, MouseEventArgs e)
		{
			// textBox3 shares monthCalendar1 with textBox1; the Tag set in ShowCalendar decides
			// which box receives the date.
			ShowCalendar(monthCalendar1, textBox3);
		}
		/// <summary>
		/// Opens the calendar under the box; the date picked in it goes into that box.
		/// </summary>
		void ShowCalendar(MonthCalendar calendar, TextBox box)
		{
			// Read by MonthCalendar1DateSelected to find the box to write into.
			calendar.Tag = box;
			// The box sits inside a panel, so its bottom-left corner is converted from the panel's
			// coordinates to this control's, where the calendar lives.
			calendar.Location = PointToClient(box.Parent.PointToScreen(new Point(box.Left, box.Bottom)));
			calendar.Visible = true;
			calendar.BringToFront();
			// Focus lets the Leave handler hide the calendar once focus moves elsewhere.
			calendar.Focus();
		}
		//-----------------------------------
		void MonthCalendar1DateSelected(object sender, DateRangeEventArgs e)
		{
			// Both calendars route here, so the sender, not a field, tells which one was used.
			MonthCalendar calendar = (MonthCalendar)sender;
			((TextBox)calendar.Tag).Text = e.Start.ToString("yyyy-MM-dd");
			calendar.Visible = false;
			// Reloads from page 1 even when the date went into textBox3 or the date filter is off.
			Button1Click(sender, e);
		}
		//-----------------------------------
		void MonthCalendar1Leave(object sender, EventArgs e)
		{
			((Control)sender).Visible = false;
		}
		//-----------------------------------
		void MonthCalendar2DateSelected(object sender, DateRangeEventArgs e)
		{
			// Shares the handler with monthCalendar1; the Tag holds the target box.
			MonthCalendar1DateSelected(sender, e);
		}
		//-----------------------------------
		void MonthCalendar2Leave(object sender, EventArgs e)
		{
			MonthCalendar1Leave(sender, e);
		}
		//-----------------------------------
		void CheckBox1CheckedChanged(object sender, EventArgs e)
		{
			// Turning the date range on or off changes the condition, so the list is reloaded.
			Button1Click(sender, e);
		}
		//-----------------------------------
		void TextBox4TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke, so each change of the keyword reloads from page 1.
			Button1Click(sender, e);
		}
		//-----------------------------------
		void DataGridView1RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// The row header shows the overall position; for example, on page 3 with 20 per page
			// the first row shows 41.
			e.Graphics.DrawString(((pageIndex - 1) * SalerecordService.pagesize + e.RowIndex + 1).ToString(), this.Font, SystemBrushes.ControlText, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
		}
		//-----------------------------------
		void LabelClick(object sender, EventArgs e)
		{
			// No selected row means there is nothing to delete.
			if (dataGridView1.CurrentRow == null)
				return;
			if (MessageBox.Show("确定删除所选的销售记录吗？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// The hidden Tid of the current row is bound to @p0.
			new SalerecordService().deleteSalerecord("Tid = @p0", dataGridView1.CurrentRow.Cells["Tid"].Value);
			LoadData();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//-----------------------------------
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.panel4 = new Panel();
			this.panel5 = new Panel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.label21 = new Label();
			this.label22 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label32 = new Label();
			this.label33 = new Label();
			this.label40 = new Label();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.groupBox3 = new GroupBox();
			this.groupBox4 = new GroupBox();
			this.groupBox5 = new GroupBox();
			this.comboBox1 = new ComboBox();
			this.comboBox2 = new ComboBox();
			this.textBox1 = new TextBox();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.textBox4 = new TextBox();
			this.checkBox1 = new CheckBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.monthCalendar1 = new MonthCalendar();
			this.monthCalendar2 = new MonthCalendar();
			this.dataGridView1 = new DataGridView();
			this.linkLabel1 = new LinkLabel();
			this.linkLabel2 = new LinkLabel();
			this.linkLabel3 = new LinkLabel();
			// panel1: title and how to edit
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Height = 28;
			this.label1.Text = "销售记录";
			this.label1.Font = new Font(this.Font, FontStyle.Bold);
			this.label1.Dock = DockStyle.Left;
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.label2.Text = "新增：先选客户，再选产品；修改：双击单元格，回车保存；删除：选中一行后点“删除所选记录”。";
			this.label2.Dock = DockStyle.Fill;
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			// panel2: filters
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Height = 32;
			this.comboBox1.DropDownStyle = this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.textBox1.ReadOnly = this.textBox2.ReadOnly = this.textBox3.ReadOnly = true;
			Put(this.panel2, this.label3, "客户", 6, 9, 0);
			Put(this.panel2, this.comboBox1, "", 38, 5, 130);
			Put(this.panel2, this.label4, "产品", 176, 9, 0);
			Put(this.panel2, this.comboBox2, "", 208, 5, 110);
			Put(this.panel2, this.label24, "关键字", 326, 9, 0);
			Put(this.panel2, this.textBox4, "", 370, 5, 90);
			Put(this.panel2, this.checkBox1, "销售日期", 468, 6, 80);
			Put(this.panel2, this.textBox1, "", 550, 5, 80);
			Put(this.panel2, this.label25, "至", 634, 9, 0);
			Put(this.panel2, this.textBox2, "", 654, 5, 80);
			Put(this.panel2, this.button1, "查询", 740, 4, 55);
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox1SelectedIndexChanged);
			this.comboBox2.SelectedIndexChanged += new EventHandler(this.ComboBox2SelectedIndexChanged);
			this.textBox4.TextChanged += new EventHandler(this.TextBox4TextChanged);
			this.checkBox1.CheckedChanged += new EventHandler(this.CheckBox1CheckedChanged);
			this.textBox1.MouseClick += new MouseEventHandler(this.TextBox1MouseClick);
			this.textBox2.MouseClick += new MouseEventHandler(this.TextBox2MouseClick);
			this.button1.Click += new EventHandler(this.Button1Click);
			// panel3: today's, this month's and all totals, add and delete
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Height = 96;
			GroupBox[] boxes = { this.groupBox1, this.groupBox2, this.groupBox3 };
			Label[] stats = { this.label5, this.label6, this.label7, this.label8, this.label9, this.label10, this.label11, this.label12, this.label13, this.label14, this.label15, this.label16, this.label17, this.label18, this.label19, this.label20, this.label21, this.label22 };
			string[] captions = { "应收", "已收", "欠款" };
			for (int i = 0; i < stats.Length; i++)
				Put(boxes[i / 6], stats[i], i % 2 == 0 ? captions[i % 6 / 2] : "0.00", i % 2 == 0 ? 12 : 60, 20 + i % 6 / 2 * 22, 0);
			this.groupBox1.Text = "今日";
			this.groupBox2.Text = "本月";
			this.groupBox3.Text = "全部";
			this.groupBox4.Text = "新增销售";
			this.groupBox5.Text = "删除";
			Put(this.groupBox4, this.label26, "销售日期", 12, 24, 0);
			Put(this.groupBox4, this.textBox3, "", 72, 20, 85);
			Put(this.groupBox4, this.button2, "选择产品并新增", 12, 52, 145);
			this.textBox3.MouseClick += new MouseEventHandler(this.TextBox3MouseClick);
			this.button2.Click += new EventHandler(this.Button2Click);
			Put(this.groupBox5, this.label40, "删除所选记录", 12, 24, 0);
			this.label40.ForeColor = Color.Blue;
			this.label40.Cursor = Cursors.Hand;
			this.label40.Click += new EventHandler(this.LabelClick);
			GroupBox[] all = { this.groupBox5, this.groupBox4, this.groupBox3, this.groupBox2, this.groupBox1 };
			foreach (GroupBox box in all) {
				box.Dock = DockStyle.Left;
				box.Width = 170;
				this.panel3.Controls.Add(box);
			}
			// panel4: the records
			this.panel4.Dock = DockStyle.Fill;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.RowHeadersWidth = 50;
			this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.DataGridView1CellClick);
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.DataGridView1CellDoubleClick);
			this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridView1CellEndEdit);
			this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DataGridView1RowPostPaint);
			this.panel4.Controls.Add(this.dataGridView1);
			// panel5: paging
			this.panel5.Dock = DockStyle.Bottom;
			this.panel5.Height = 26;
			Put(this.panel5, this.linkLabel1, "首页", 6, 6, 0);
			Put(this.panel5, this.linkLabel2, "上一页", 50, 6, 0);
			Put(this.panel5, this.linkLabel3, "下一页", 106, 6, 0);
			Put(this.panel5, this.label32, "", 170, 6, 0);
			Put(this.panel5, this.label33, "", 280, 6, 0);
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
			this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel2LinkClicked);
			this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel3LinkClicked);
			// the date pop-ups
			this.monthCalendar1.Visible = this.monthCalendar2.Visible = false;
			this.monthCalendar1.MaxSelectionCount = this.monthCalendar2.MaxSelectionCount = 1;
			this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.MonthCalendar1DateSelected);
			this.monthCalendar1.Leave += new EventHandler(this.MonthCalendar1Leave);
			this.monthCalendar2.DateSelected += new DateRangeEventHandler(this.MonthCalendar2DateSelected);
			this.monthCalendar2.Leave += new EventHandler(this.MonthCalendar2Leave);
			this.toolTip1.SetToolTip(this.textBox1, "点击选择日期");
			this.toolTip1.SetToolTip(this.textBox2, "点击选择日期");
			this.toolTip1.SetToolTip(this.textBox3, "点击选择日期");
			this.timer1.Interval = 60000;
			this.timer1.Tick += new EventHandler(this.Timer1Tick);
			// UCSalerecord
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.monthCalendar2);
			this.Name = "UCSalerecord";
			this.Size = new Size(1000, 600);
			this.Load += new EventHandler(this.UCSalerecordLoad);
		}
		/// <summary>
		/// Places a control with its text at (x, y) in its parent; width 0 sizes it to its text.
		/// </summary>
		static void Put(Control parent, Control child, string text, int x, int y, int width)
		{
			child.Text = text;
			child.Location = new Point(x, y);
			if (width > 0)
				child.Width = width;
			else
				child.AutoSize = true;
			parent.Controls.Add(child);
		}
	}
}
