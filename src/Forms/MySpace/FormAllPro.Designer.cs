using System;
using System.Drawing;
using System.Windows.Forms;
using Com.APP.Common;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.MySpace
{
	partial class FormAllPro
	{
		/// <summary>
		/// Where the divider between the columns was last pressed, in the form's coordinates.
		/// </summary>
		private Point Panel_rightLOC;

		public FormAllPro()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.Panel_left = new Panel();
			this.Panel_middle = new Panel();
			this.Panel_right = new Panel();
			this.label1 = new Label();
			this.cmbBirthday = new ComboBox();
			this.btnSearch = new Button();
			this.monthCalendar1 = new MonthCalendar();
			this.groupBox1 = new GroupBox();
			this.dataGridView1 = new DataGridView();
			this.SuspendLayout();
			// 
			// Panel_left: the birthday choice, 查询 and the calendar
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 15);
			this.label1.Text = "生日";
			this.cmbBirthday.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBirthday.Location = new Point(50, 12);
			this.cmbBirthday.Size = new Size(160, 20);
			this.cmbBirthday.SelectedIndexChanged += new EventHandler(this.cmbBirthday_SelectedIndexChanged);
			this.btnSearch.Location = new Point(135, 42);
			this.btnSearch.Size = new Size(75, 23);
			this.btnSearch.Text = "查询";
			this.btnSearch.Click += new EventHandler(this.BtnSearchClick);
			this.monthCalendar1.Location = new Point(10, 75);
			this.monthCalendar1.DateChanged += new DateRangeEventHandler(this.MonthCalendar1DateChanged);
			this.Panel_left.Controls.Add(this.label1);
			this.Panel_left.Controls.Add(this.cmbBirthday);
			this.Panel_left.Controls.Add(this.btnSearch);
			this.Panel_left.Controls.Add(this.monthCalendar1);
			this.Panel_left.Dock = DockStyle.Left;
			this.Panel_left.Width = 230;
			// 
			// Panel_middle: the divider
			// 
			this.Panel_middle.BackColor = SystemColors.ControlDark;
			this.Panel_middle.Cursor = Cursors.VSplit;
			this.Panel_middle.Dock = DockStyle.Left;
			this.Panel_middle.Width = 4;
			this.Panel_middle.MouseDown += new MouseEventHandler(this.Panel_middleMouseDown);
			// 
			// Panel_right: the customers found
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.ReadOnly = true;
			this.groupBox1.Controls.Add(this.dataGridView1);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Text = "生日客户";
			this.Panel_right.Controls.Add(this.groupBox1);
			this.Panel_right.Dock = DockStyle.Fill;
			// 
			// FormAllPro
			// 
			this.ClientSize = new Size(820, 480);
			this.Controls.Add(this.Panel_right);
			this.Controls.Add(this.Panel_middle);
			this.Controls.Add(this.Panel_left);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "生日客户";
			this.Load += new EventHandler(this.FormAllProLoad);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The customers whose birthday (month and day) falls on the chosen days: today ("0"),
		/// yesterday ("1") or this week, Monday to Sunday ("2").
		/// </summary>
		private void cmbBirthday_SelectedIndexChanged(object sender, EventArgs e)
		{
			string value = ((Item)this.cmbBirthday.SelectedItem).ValueField;
			DateTime first = value == "0" ? DateTime.Today : value == "1" ? DateTime.Today.AddDays(-1) : DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
			object[] days = new object[value == "2" ? 7 : 1];
			string[] marks = new string[days.Length];
			for (int i = 0; i < days.Length; i++)
			{
				days[i] = first.AddDays(i).ToString("MM-dd");
				marks[i] = "@p" + i;
			}
			this.dataGridView1.DataSource = new DataOperator().ExecuteDataTable("select UnitName as 单位名称, Contact as 联系人, Mobile as 手机, date_format(Birthday, '%Y-%m-%d') as 生日, Category as 客户类别 from Customer where date_format(Birthday, '%m-%d') in (" + string.Join(", ", marks) + ") order by date_format(Birthday, '%m-%d'), Id", days);
		}
	}
}
