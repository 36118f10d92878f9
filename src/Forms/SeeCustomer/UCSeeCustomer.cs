/*
 * Lists customer visits from SeeCustomer, newest ID first, 18 rows a page, filtered by an optional
 * date range, a category and a keyword. BuildWhere turns the filters into a where clause with @pN
 * placeholders and fills values. LoadData stores that clause, counts the matches and shows page 1,
 * while RefreshPage recounts and reloads the current page with the same clause and values. Add,
 * edit and delete open dialogs or call SeeCustomerBLL, handing the selected visit over through the
 * static fields seeid and mainkey, then refresh; a timer refreshes every minute.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Com.DataBase;
using Com.CustomerInput.BLL;
using Com.TELMEBEX.Forms;

#endregion

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    public class UCSeeCustomer : UserControl
    {
        /// <summary>
        /// Page shown; set only by LoadPage.
        /// </summary>
        int pageIndex = 0;
        string xianji = "";
        
        //------------------------------------------------------
       
        public static string current_tid = "";
        public static string seeCustomerflag = "";
        /// <summary>
        /// ID of the visit to edit, set just before FormEditSeeCust opens, which reads it on Load.
        /// </summary>
        public static string mainkey = "";
        /// <summary>
        /// ID of the last clicked row; BindGrid clears it, so Add uses it only if the row was
        /// clicked after the latest reload.
        /// </summary>
        public static string seeid = "";
		/// <summary>
		/// Page count from the last UpdatePageInfo; never below 1.
		/// </summary>
		public static double allPages = 0;
		/// <summary>
		/// Visits per page; the where clause of the list and its parameter values (from BuildWhere).
		/// </summary>
		const int pagesize = 18;
		/// <summary>
		/// Empty until the first LoadData; it is either empty or starts with " where", so it can
		/// follow "from SeeCustomer" directly.
		/// </summary>
		string query = "";
		List<object> values = new List<object>();
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox1;
        private ToolTip toolTip1;
        private Button button1;
        private DataGridView dataGridView1;
        private Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private Panel panel2;
        private MonthCalendar monthCalendar1;
        private TextBox textBox1;
        private MonthCalendar monthCalendar2;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private Panel panel3;
        private Panel panel4;
        private Label label1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private Label label2;
        private Panel panel5;
        private Panel panel6;
        private GroupBox groupBox1;
        private Label label3;
        private Label label4;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Panel panel7;
        private TextBox textBox3;
        private Button button6;
        private Panel panel8;
        private Panel panel9;
        private Label label5;
        private Panel panel10;
        private Panel panel11;
        private Label label6;
        private Panel panel12;
		//---------------------------------------------
        public UCSeeCustomer()
        {
            InitializeComponent();
        }
		//---------------------------------------------
        void UCSeeCustomerLoad(object sender, EventArgs e)
        {
            // The date range starts one month back and ends today.
            this.textBox1.Text = DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd");
            this.textBox2.Text = DateTime.Today.ToString("yyyy-MM-dd");
            this.comboBox1.Items.Add("全部");
            // Only non-empty categories are listed, once each, after the all entry at index 0,
            // which BuildWhere treats as no filter.
            foreach (DataRow row in SeeCustomerDAO.NewInstance().GetSeeCustomerData("select distinct 分类 from SeeCustomer where 分类 <> ''").Rows)
                this.comboBox1.Items.Add(row[0].ToString());
            // ComboBox1SelectedIndexChanged lists the visits.
            this.comboBox1.SelectedIndex = 0;
            this.timer1.Start();
        }
		//---------------------------------------------
        void LoadData(string query)
        {
            // Kept so paging and RefreshPage reuse the same clause with the values that BuildWhere
            // filled.
            this.query = query;
            // The count must come first, because SetPageButtons compares the page with allPages.
            UpdatePageInfo();
            LoadPage(1);
        }
        //---------------------------------------------------------------
        // 日期（勾选时）、分类和关键字组成查询条件，值放入 values
        //---------------------------------------------------------------
        string BuildWhere(string value)
        {
            string where = "";
            values.Clear();
            // The end date is advanced one day and compared with a strict less-than; an end of the
            // 10th becomes "less than the 11th", so visits at any time on the 10th match.
            if (this.checkBox1.Checked) {
                where += " and 时间 >= @p0 and 时间 < @p1";
                values.Add(this.textBox1.Text);
                values.Add(Convert.ToDateTime(this.textBox2.Text).AddDays(1).ToString("yyyy-MM-dd"));
            }
            if (this.comboBox1.SelectedIndex > 0) {
                where += " and 分类 = @p" + values.Count;
                values.Add(this.comboBox1.Text);
            }
            if (value.Trim() != "") {
                where += " and (客户名称 like @p" + values.Count + " or 内容 like @p" + values.Count + ")";
                values.Add("%" + value.Trim() + "%");
            }
            // Every part starts with " and"; dropping those four characters turns " and 分类 = @p0"
            // into " where 分类 = @p0", and no filters give an empty clause.
            return where == "" ? "" : " where" + where.Substring(4);
        }
        //---------------------------------------------
        void BindGrid(string sql)
        {
            this.dataGridView1.DataSource = SeeCustomerDAO.NewInstance().GetSeeCustomerData(sql, values.ToArray());
            // After a reload the earlier click no longer points at a shown row, so Add stops using
            // it.
            seeid = "";
        }
		//---------------------------------------------------------------
		void RefreshPage()
		{
			UpdatePageInfo();
			// Min keeps the page within the new count; page 4 of a list that shrank to 3 pages
			// reloads page 3.
			LoadPage((int)Math.Min(pageIndex, allPages));
		}
		//---------------------------------------------------------------
		void UpdatePageInfo()
		{
			// Counts with the same clause and values as the page query.
			DataTable dt = SeeCustomerDAO.NewInstance().GetSeeCustomerData("select count(*) from SeeCustomer" + query, values.ToArray());
			// For example, 37 rows give ceil(37 / 18) = 3 pages, and 0 rows still give 1 page.
			allPages = Math.Max(1, Math.Ceiling(Convert.ToDouble(dt.Rows[0][0]) / pagesize));
			this.label1.Text = "共 " + dt.Rows[0][0] + " 条记录";
		}
		//---------------------------------------------------------------
        void LoadPage(int page)
        {
            pageIndex = page;
            // The offset skips earlier pages; page 2 asks for "limit 18, 18", which is rows 19 to
            // 36.
            BindGrid("select * from SeeCustomer" + query + " order by ID desc limit " + (page - 1) * pagesize + ", " + pagesize);
            SetPageButtons(page);
        }
        //---------------------------------------------------------------
        void SetPageButtons(int page)
        {
            // First and previous are enabled only past page 1, and next only before the last page.
            this.linkLabel1.Enabled = page > 1;
            this.linkLabel2.Enabled = page > 1;
            this.linkLabel3.Enabled = page < allPages;
            this.label2.Text = "第 " + page + " / " + allPages + " 页";
        }
		//---------------------------------------------
        protected void BtnSeeCustomerClick(object sender, EventArgs e)
        {
            LoadData(BuildWhere(this.textBox3.Text));
        }

        /// <summary>
        /// Adds a visit; a clicked row (seeid) is the visit it follows and gives its level, type
        /// and weight.
        /// </summary>
        void Button2Click(object sender, EventArgs e)
        {
            // seeid is non-empty only after a row click since the last bind, and then the current
            // row is that visit.
            DataGridViewRow row = seeid == "" ? null : this.dataGridView1.CurrentRow;
            FormSeeCustomer.seeid = seeid;
            // With no row chosen, the new visit gets level 1 and an empty type and weight.
            FormSeeCustomer.custlevel = row == null ? "1" : row.Cells["级别"].Value.ToString();
            FormSeeCustomer.custtype = row == null ? "" : row.Cells["类型"].Value.ToString();
            FormSeeCustomer.weight = row == null ? "" : row.Cells["权重"].Value.ToString();
            using (FormSeeCustomer form = new FormSeeCustomer())
                form.ShowDialog(this);
            // Refreshes however the dialog closed.
            RefreshPage();
        }
		
        void Button3Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null) {
                MessageBox.Show("请选择要修改的拜访记录！", "提示");
                return;
            }
            // Set before the form is created, because its Load handler reads this field.
            mainkey = this.dataGridView1.CurrentRow.Cells["ID"].Value.ToString();
            using (FormEditSeeCust form = new FormEditSeeCust())
                if (form.ShowDialog(this) == DialogResult.OK)
                    RefreshPage();
        }

        void Button4Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null) {
                MessageBox.Show("请选择要删除的拜访记录！", "提示");
                return;
            }
            if (MessageBox.Show("确定删除选中的拜访记录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Deletes by the ID text of the selected row, then reloads the page within the new
            // count.
            SeeCustomerBLL.NewInstance().DeleteSeeCustomer(this.dataGridView1.CurrentRow.Cells["ID"].Value.ToString());
            RefreshPage();
        }

        void Button5Click(object sender, EventArgs e)
        {
            RefreshPage();
        }

        void DataGridView1CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row -1 and leave seeid unchanged.
            if (e.RowIndex >= 0)
                seeid = this.dataGridView1.Rows[e.RowIndex].Cells["ID"].Value.ToString();
        }

        void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadPage(1);
        }

        void LinkLabel2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Enabled only above page 1 by SetPageButtons.
            LoadPage(pageIndex - 1);
        }

        void LinkLabel3LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Enabled only below allPages by SetPageButtons.
            LoadPage(pageIndex + 1);
        }

        void DataGridView1RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The row header shows the overall position; on page 2 the first row shows 19.
            e.Graphics.DrawString(((pageIndex - 1) * pagesize + e.RowIndex + 1).ToString(), this.dataGridView1.Font, Brushes.Black, e.RowBounds.Left + 20, e.RowBounds.Top + 4);
        }
        void Timer1Tick(object sender, EventArgs e)
        {
            // Unlike a filter change, this keeps the current page and clause.
            RefreshPage();
        }

        /// <summary>
        /// MouseMove highlights a toolbar button and MouseLeave restores the system color; buttons
        /// 2 to 6 each have this pair.
        /// </summary>
        void Button2MouseMove(object sender, MouseEventArgs e)
        {
            this.button2.BackColor = Color.LightSkyBlue;
        }

        void Button2MouseLeave(object sender, EventArgs e)
        {
            this.button2.BackColor = SystemColors.Control;
        }

        void Button3MouseMove(object sender, MouseEventArgs e)
        {
            this.button3.BackColor = Color.LightSkyBlue;
        }

        void Button3MouseLeave(object sender, EventArgs e)
        {
            this.button3.BackColor = SystemColors.Control;
        }

        void Button4MouseMove(object sender, MouseEventArgs e)
        {
            this.button4.BackColor = Color.LightSkyBlue;
        }

        void Button4MouseLeave(object sender, EventArgs e)
        {
            this.button4.BackColor = SystemColors.Control;
        }

        void Button5MouseMove(object sender, MouseEventArgs e)
        {
            this.button5.BackColor = Color.LightSkyBlue;
        }

        void Button5MouseLeave(object sender, EventArgs e)
        {
            this.button5.BackColor = SystemColors.Control;
        }

        void Button6MouseMove(object sender, MouseEventArgs e)
        {
            this.button6.BackColor = Color.LightSkyBlue;
        }

        void Button6MouseLeave(object sender, EventArgs e)
        {
            this.button6.BackColor = SystemColors.Control;
        }

        void TextBox1MouseClick(object sender, MouseEventArgs e)
        {
            // The box sits inside a panel, so its bottom-left corner is converted to this
            // control's coordinates, where the calendar lives.
            this.monthCalendar1.Location = PointToClient(this.textBox1.Parent.PointToScreen(new Point(this.textBox1.Left, this.textBox1.Bottom)));
            this.monthCalendar1.Visible = true;
            this.monthCalendar1.BringToFront();
            // Focus lets MonthCalendar1Leave hide the calendar once focus moves away.
            this.monthCalendar1.Focus();
        }

        void MonthCalendar1DateSelected(object sender, DateRangeEventArgs e)
        {
            this.textBox1.Text = e.Start.ToString("yyyy-MM-dd");
            this.monthCalendar1.Visible = false;
            // The dates are part of the clause only when the checkbox is on, so otherwise no
            // reload is needed.
            if (this.checkBox1.Checked)
                LoadData(BuildWhere(this.textBox3.Text));
        }

        void MonthCalendar1Leave(object sender, EventArgs e)
        {
            this.monthCalendar1.Visible = false;
        }

        void TextBox2MouseClick(object sender, MouseEventArgs e)
        {
            this.monthCalendar2.Location = PointToClient(this.textBox2.Parent.PointToScreen(new Point(this.textBox2.Left, this.textBox2.Bottom)));
            this.monthCalendar2.Visible = true;
            this.monthCalendar2.BringToFront();
            this.monthCalendar2.Focus();
        }

        void MonthCalendar2DateSelected(object sender, DateRangeEventArgs e)
        {
            this.textBox2.Text = e.Start.ToString("yyyy-MM-dd");
            this.monthCalendar2.Visible = false;
            // Same rule as the start date: reload only while the date filter is on.
            if (this.checkBox1.Checked)
                LoadData(BuildWhere(this.textBox3.Text));
        }

        void MonthCalendar2Leave(object sender, EventArgs e)
        {
            this.monthCalendar2.Visible = false;
        }

        void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a row opens it for editing; header clicks give -1.
            if (e.RowIndex >= 0)
                Button3Click(sender, e);
        }

        void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the category, including the first selection on Load, rebuilds the clause
            // and shows page 1.
            LoadData(BuildWhere(this.textBox3.Text));
        }

        void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            // Turning the date range on or off changes the clause, so the list restarts at page 1.
            LoadData(BuildWhere(this.textBox3.Text));
        }
        void Button6Click(object sender, EventArgs e)
        {
            // Searches with the keyword in textBox3 together with the other filters.
            LoadData(BuildWhere(this.textBox3.Text));
        }
		
		//------------------------------------------------
		// 清理所有正在使用的资源。
		//------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.comboBox1 = new ComboBox(); this.dataGridView1 = new DataGridView(); this.groupBox1 = new GroupBox();
            this.monthCalendar1 = new MonthCalendar(); this.monthCalendar2 = new MonthCalendar(); this.checkBox1 = new CheckBox();
            this.textBox1 = new TextBox(); this.textBox2 = new TextBox(); this.textBox3 = new TextBox();
            this.linkLabel1 = new LinkLabel(); this.linkLabel2 = new LinkLabel(); this.linkLabel3 = new LinkLabel();
            this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label();
            this.label4 = new Label(); this.label5 = new Label(); this.label6 = new Label();
            this.button1 = new Button(); this.button2 = new Button(); this.button3 = new Button();
            this.button4 = new Button(); this.button5 = new Button(); this.button6 = new Button();
            this.panel1 = new Panel(); this.panel2 = new Panel(); this.panel3 = new Panel(); this.panel4 = new Panel();
            this.panel5 = new Panel(); this.panel6 = new Panel(); this.panel7 = new Panel(); this.panel8 = new Panel();
            this.panel9 = new Panel(); this.panel10 = new Panel(); this.panel11 = new Panel(); this.panel12 = new Panel();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // panel1: toolbar, buttons 2-5 (panel5) and the quick search (panel7)
            this.button2.Location = new Point(6, 7); this.button2.Text = "新增";
            this.button3.Location = new Point(88, 7); this.button3.Text = "修改";
            this.button4.Location = new Point(170, 7); this.button4.Text = "删除";
            this.button5.Location = new Point(252, 7); this.button5.Text = "刷新";
            this.button2.Click += new EventHandler(this.Button2Click);
            this.button3.Click += new EventHandler(this.Button3Click);
            this.button4.Click += new EventHandler(this.Button4Click);
            this.button5.Click += new EventHandler(this.Button5Click);
            this.button2.MouseMove += new MouseEventHandler(this.Button2MouseMove);
            this.button3.MouseMove += new MouseEventHandler(this.Button3MouseMove);
            this.button4.MouseMove += new MouseEventHandler(this.Button4MouseMove);
            this.button5.MouseMove += new MouseEventHandler(this.Button5MouseMove);
            this.button6.MouseMove += new MouseEventHandler(this.Button6MouseMove);
            this.button2.MouseLeave += new EventHandler(this.Button2MouseLeave);
            this.button3.MouseLeave += new EventHandler(this.Button3MouseLeave);
            this.button4.MouseLeave += new EventHandler(this.Button4MouseLeave);
            this.button5.MouseLeave += new EventHandler(this.Button5MouseLeave);
            this.button6.MouseLeave += new EventHandler(this.Button6MouseLeave);
            this.toolTip1.SetToolTip(this.button2, "新增拜访记录");
            this.toolTip1.SetToolTip(this.button3, "修改选中的拜访记录");
            this.toolTip1.SetToolTip(this.button4, "删除选中的拜访记录");
            this.toolTip1.SetToolTip(this.button5, "刷新列表");
            this.panel5.Controls.AddRange(new Control[] { this.button2, this.button3, this.button4, this.button5 });
            this.panel5.Dock = DockStyle.Fill;
            this.label6.AutoSize = true; this.label6.Location = new Point(6, 12); this.label6.Text = "快速查询";
            this.textBox3.Location = new Point(70, 8); this.textBox3.Width = 150;
            this.button6.Location = new Point(226, 7); this.button6.Text = "搜索";
            this.button6.Click += new EventHandler(this.Button6Click);
            this.toolTip1.SetToolTip(this.button6, "按客户名称或拜访内容查询");
            this.panel7.Controls.AddRange(new Control[] { this.label6, this.textBox3, this.button6 });
            this.panel7.Dock = DockStyle.Right; this.panel7.Width = 310;
            this.panel1.Controls.AddRange(new Control[] { this.panel5, this.panel7 });
            this.panel1.Dock = DockStyle.Top; this.panel1.Height = 38;
            this.panel11.BackColor = SystemColors.ControlDark; this.panel11.Dock = DockStyle.Top; this.panel11.Height = 1;
            // panel2: filters, dates (panel6) and category (panel8)
            this.label3.AutoSize = true; this.label3.Location = new Point(6, 11); this.label3.Text = "拜访日期";
            this.textBox1.Location = new Point(66, 7); this.textBox1.Width = 90; this.textBox1.ReadOnly = true; this.textBox1.BackColor = SystemColors.Window;
            this.label4.AutoSize = true; this.label4.Location = new Point(162, 11); this.label4.Text = "至";
            this.textBox2.Location = new Point(182, 7); this.textBox2.Width = 90; this.textBox2.ReadOnly = true; this.textBox2.BackColor = SystemColors.Window;
            this.textBox1.MouseClick += new MouseEventHandler(this.TextBox1MouseClick);
            this.textBox2.MouseClick += new MouseEventHandler(this.TextBox2MouseClick);
            this.checkBox1.AutoSize = true; this.checkBox1.Location = new Point(282, 9); this.checkBox1.Text = "按日期查询";
            this.checkBox1.CheckedChanged += new EventHandler(this.CheckBox1CheckedChanged);
            this.panel6.Controls.AddRange(new Control[] { this.label3, this.textBox1, this.label4, this.textBox2, this.checkBox1 });
            this.panel6.Dock = DockStyle.Left; this.panel6.Width = 390;
            this.label5.AutoSize = true; this.label5.Location = new Point(6, 11); this.label5.Text = "分类";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList; this.comboBox1.Location = new Point(40, 7); this.comboBox1.Width = 120;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox1SelectedIndexChanged);
            this.button1.Location = new Point(170, 6); this.button1.Text = "查询";
            this.button1.Click += new EventHandler(this.BtnSeeCustomerClick);
            this.panel8.Controls.AddRange(new Control[] { this.label5, this.comboBox1, this.button1 });
            this.panel8.Dock = DockStyle.Fill;
            this.panel2.Controls.AddRange(new Control[] { this.panel8, this.panel6 });
            this.panel2.Dock = DockStyle.Top; this.panel2.Height = 36;
            this.panel12.BackColor = SystemColors.ControlDark; this.panel12.Dock = DockStyle.Top; this.panel12.Height = 1;
            // monthCalendar1/2: the date pop-ups under textBox1/2
            this.monthCalendar1.MaxSelectionCount = 1; this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.MonthCalendar1DateSelected);
            this.monthCalendar1.Leave += new EventHandler(this.MonthCalendar1Leave);
            this.monthCalendar2.MaxSelectionCount = 1; this.monthCalendar2.Visible = false;
            this.monthCalendar2.DateSelected += new DateRangeEventHandler(this.MonthCalendar2DateSelected);
            this.monthCalendar2.Leave += new EventHandler(this.MonthCalendar2Leave);
            // panel3: the grid
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 50;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.DataGridView1CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.DataGridView1CellDoubleClick);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DataGridView1RowPostPaint);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Fill; this.groupBox1.Text = "拜访记录";
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = DockStyle.Fill;
            // panel4: record count (panel9) and paging (panel10)
            this.label1.AutoSize = true; this.label1.Location = new Point(6, 8);
            this.panel9.Controls.Add(this.label1);
            this.panel9.Dock = DockStyle.Fill;
            this.linkLabel1.AutoSize = true; this.linkLabel1.Location = new Point(6, 8); this.linkLabel1.Text = "首页";
            this.linkLabel2.AutoSize = true; this.linkLabel2.Location = new Point(50, 8); this.linkLabel2.Text = "上一页";
            this.linkLabel3.AutoSize = true; this.linkLabel3.Location = new Point(106, 8); this.linkLabel3.Text = "下一页";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel2LinkClicked);
            this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel3LinkClicked);
            this.label2.AutoSize = true; this.label2.Location = new Point(166, 8);
            this.panel10.Controls.AddRange(new Control[] { this.linkLabel1, this.linkLabel2, this.linkLabel3, this.label2 });
            this.panel10.Dock = DockStyle.Right; this.panel10.Width = 280;
            this.panel4.Controls.AddRange(new Control[] { this.panel9, this.panel10 });
            this.panel4.Dock = DockStyle.Bottom; this.panel4.Height = 30;
            // timer1: refreshes the list every minute
            this.timer1.Interval = 60000;
            this.timer1.Tick += new EventHandler(this.Timer1Tick);
            // UCSeeCustomer
            this.Controls.AddRange(new Control[] { this.monthCalendar1, this.monthCalendar2, this.panel3, this.panel4, this.panel12, this.panel2, this.panel11, this.panel1 });
            this.Name = "UCSeeCustomer";
            this.Size = new Size(900, 600);
            this.Load += new EventHandler(this.UCSeeCustomerLoad);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
