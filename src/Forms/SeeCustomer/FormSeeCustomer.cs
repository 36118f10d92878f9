/*
 * A WinForms dialog for recording one customer visit (拜访) and saving it through
 * SeeCustomerBLL.AddSeeCustomer. Callers set the static fields before showing the form, and the
 * Load handler uses them to prefill type, level, weight and the 上级拜访 label. Picking a category
 * refills the customer-name list, and typing a name sets the 复访 box from existing visit rows.
 * Submit checks for a name and content, joins the date and time pickers, saves, and closes with
 * DialogResult.OK. Every close, whether after a submit or through 关闭, also runs
 * FormSeeCustomerFormClosed, which writes records from GetSeeCustomerv back through the same
 * AddSeeCustomer call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Com.DataBase;
using Com.CustomerInput.BLL;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
	//====================================================
	public class FormSeeCustomer : Form
	{
		/// <summary>
		/// Static fields are shared by every instance and read only in FormSeeCustomerLoad, so
		/// callers must set them before the form loads. seeid is also read again at submit time.
		/// </summary>
		public static string custlevel="";
        public static string custtype="";
        public static string seeid="";
        public static string weight="";
        public static string seeid1 ="";
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Button button1;
		private Label label2;
		private Label label3;
		private TextBox textBox1;
		private Label label4;
		private Label label5;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private CheckBox checkBox1;
		private Label label6;
		private DateTimePicker dateTimePicker1;
		private Label label7;
		private DateTimePicker dateTimePicker2;
		private Label label8;
		private TextBox textBox2;
		private CheckBox checkBox2;
		private GroupBox groupBox3;
		private Button button2;
		private ComboBox comboBox1;
		private ComboBox comboBox2;
		private TextBox textBox3;
		private Button button3;
		private Label label9;
		private Label label10;
		private Label label11;
		private ComboBox comboBox3;
		private Label label12;
		private ComboBox comboBox4;
		private ComboBox comboBox5;
		private Label label13;
		private Label label14;
		//==================================================
		public FormSeeCustomer()
		{
			InitializeComponent();
		}
		
		protected void FormSeeCustomerLoad(object sender, EventArgs e)
		{
			InitDate();
			this.dateTimePicker1.Value = DateTime.Now;
			foreach (DataRow row in new SysParamService().GetParamList(ParamEnum.Param_Cust).Rows)
				this.comboBox1.Items.Add(row["PARAMNAME"].ToString());
			// Called by hand because loading items does not select any, so SelectedIndexChanged
			// has not fired yet. With comboBox1.Text still empty, the filter "@p0 = '' or Category
			// = @p0" matches every Customer row, so all names are listed.
			ComboBox1SelectedIndexChanged(sender, e);
			foreach (DataRow row in SeeCustomerDAO.NewInstance().GetSeeCustomerData("select distinct 类型 from SeeCustomer where 类型 <> ''").Rows)
				this.comboBox3.Items.Add(row[0].ToString());
			this.comboBox4.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
			this.comboBox5.Items.AddRange(new object[] { "上门拜访", "电话拜访", "终端客户" });
			// Index 0 makes 上门拜访 the default source. comboBox5 is a DropDownList, so it cannot be
			// left blank.
			this.comboBox5.SelectedIndex = 0;
			// comboBox3 and comboBox4 keep the default DropDown style, so these prefills take any
			// text, even text that is not in their item lists.
			this.comboBox3.Text = custtype;
			this.comboBox4.Text = custlevel;
			this.textBox3.Text = weight;
			this.label14.Text = seeid;
			// The version field defaults to "1".
			this.textBox1.Text = "1";
		}
		
		/// <summary>
		/// Sets dateTimePicker2 to today. Only year, month and day go into the string, so the time
		/// of day is dropped. The parse uses the current culture, which must accept the 年/月/日 form.
		/// </summary>
		void InitDate()
		{
			DateTime dt = DateTime.Now;
            string str_year = dt.ToString("yyyy")+"年";
			string str_month = dt.ToString("MM")+"月";
			string str_day = dt.ToString("dd")+"日";
            this.dateTimePicker2.Text = Convert.ToDateTime(str_year+str_month+str_day).ToString("yyyy-MM-dd");
		}
		//----------------------------------------------
		// 对点击提交按钮事件做出响应
		//----------------------------------------------
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
			if (this.comboBox2.Text.Trim() == "") {
				MessageBox.Show("请输入客户名称！", "提示");
				this.comboBox2.Focus();
				return;
			}
			if (this.textBox2.Text.Trim() == "") {
				MessageBox.Show("请输入拜访内容！", "提示");
				this.textBox2.Focus();
				return;
			}
			// The date comes from dateTimePicker2 and the time from dateTimePicker1. For example,
			// a picked day and 14:30 give "yyyy-MM-dd 14:30".
			string time = this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + " " + this.dateTimePicker1.Value.ToString("HH:mm");
			// The argument order must match AddSeeCustomer: version, content, 有效 Y/N, 复访 Y/N,
			// seeid, name, new id from GetMaxSeeCustID, level, time, category, type, source,
			// weight. If the call returns false, the form stays open and shows no message.
			if (SeeCustomerBLL.NewInstance().AddSeeCustomer(this.textBox1.Text.Trim(), this.textBox2.Text.Trim(), this.checkBox2.Checked ? "Y" : "N",
			                                                this.checkBox1.Checked ? "Y" : "N", seeid, this.comboBox2.Text.Trim(),
			                                                SeeCustomerDAO.NewInstance().GetMaxSeeCustID(), this.comboBox4.Text, time,
			                                                this.comboBox1.Text, this.comboBox3.Text, this.comboBox5.Text, this.textBox3.Text.Trim())) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		//----------------------------------------------
		// 重置：清空客户名称和拜访内容，日期回到今天
		//----------------------------------------------
		void Button2Click(object sender, EventArgs e)
		{
			// Clearing the name raises ComboBox2TextChanged, which recomputes 复访 for the empty
			// name. The time, source and check boxes keep their values.
			this.comboBox2.Text = "";
			this.textBox2.Text = "";
			InitDate();
			this.comboBox2.Focus();
		}
        //--------------------------------------------------------
        void FormSeeCustomerFormClosed(object sender, FormClosedEventArgs e)
        {
        // On close, every record returned by GetSeeCustomerv is written back through
        // AddSeeCustomer as a 客户 row of type 终端客户.
        SeeCustomerDAO seecustomerDAO = SeeCustomerDAO.NewInstance();
        SeeCustomerBLL seecustomerBLL = SeeCustomerBLL.NewInstance();
        IList list = seecustomerDAO.GetSeeCustomerv();
        // The count is read once, before the loop, so every record below takes the same branch.
        string sql = "select count(*) from SeeCustomer where 分类='客户'";
        DataTable dt = SeeCustomerDAO.NewInstance().GetSeeCustomerData(sql);
        bool bl;
        DateTime now = DateTime.Now;
        string str_year = now.ToString("yyyy")+"年";
        // With str_year, the timestamp looks like "yyyy年 HH:mm". It carries the year and time but
        // no month or day.
        string str_time = now.ToString("HH")+":"+now.ToString("mm");

		int s = list.Count;
		for(int i=0;i<s;i++){
			SeeCustomerv seecustomerv = (SeeCustomerv)list[i];
			string ss = " select 客户名称 as 名称 from 终端客户 where 代码 = '"+(""+seecustomerv.CustID).Replace("'", "''")+"' ";
			DataTable dt2 = VariableDAO.NewInstance().GetName(ss);
			// A record with no matching 终端客户 row is skipped; the others are still written back.
			if(dt2.Rows.Count==0) continue;
			string name =dt2.Rows[0]["名称"].ToString().Trim();
				// The only difference between the branches is the fourth argument: "N" when no 客户
				// rows existed before the loop, otherwise "Y".
				if(int.Parse(dt.Rows[0]["count(*)"].ToString().Trim())==0 ){
					bl=seecustomerBLL.AddSeeCustomer(seecustomerv.Version,"", "Y", "N", seecustomerv.Yid,name,
                                    	seecustomerDAO.GetMaxSeeCustID(), "1",
                                    	str_year+' '+str_time ,
                                    	"客户",seecustomerv.Type,"终端客户" ,"");
                }else{
                    bl=seecustomerBLL.AddSeeCustomer(seecustomerv.Version,"", "Y", "Y", seecustomerv.Yid,name,
                                    	seecustomerDAO.GetMaxSeeCustID(), "1",
                                    	str_year+' '+str_time ,
                                    	"客户",seecustomerv.Type,"终端客户" ,"");
                }
		}
        }
		/// <summary>
		/// Enter in the version box moves focus to the content box.
		/// </summary>
		void TextBox1KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.textBox2.Focus();
		}
		
		//----------------------------------------------
		void TextBox2KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the content box submits the form directly, with the same checks as the 提交
			// button.
			if (e.KeyCode == Keys.Enter)
				BtnSubmitClick(sender, e);
		}
        //-------------------------------------
        void Button3Click(object sender, EventArgs e)
        {
			this.Close();
        }
		//--------------------------------------------------------
		// 分类：客户名称只列出该分类的客户
		//--------------------------------------------------------
		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list is cleared first so names from the previous category do not stay.
			this.comboBox2.Items.Clear();
			foreach (DataRow row in VariableDAO.NewInstance().GetName("select UnitName from Customer where @p0 = '' or Category = @p0", this.comboBox1.Text).Rows)
				this.comboBox2.Items.Add(row[0].ToString());
		}
		//--------------------------------------------------------
		// 客户已有拜访记录时勾选复访
		//--------------------------------------------------------
		void ComboBox2TextChanged(object sender, EventArgs e)
		{
			// This runs on every text change, so there is one query per keystroke. Any earlier
			// visit under the exact trimmed name ticks 复访, and none clears it.
			DataTable dt = SeeCustomerDAO.NewInstance().GetSeeCustomerData("select count(*) from SeeCustomer where 客户名称 = @p0", this.comboBox2.Text.Trim());
			this.checkBox1.Checked = Convert.ToInt32(dt.Rows[0][0]) > 0;
		}
		//------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The managed components are disposed only on an explicit Dispose, not from the
			// finalizer path.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//-------------------------------------------------
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label();
			this.label5 = new Label(); this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label();
			this.label9 = new Label(); this.label10 = new Label(); this.label11 = new Label(); this.label12 = new Label();
			this.label13 = new Label(); this.label14 = new Label();
			this.button1 = new Button(); this.button2 = new Button(); this.button3 = new Button();
			this.textBox1 = new TextBox(); this.textBox2 = new TextBox(); this.textBox3 = new TextBox();
			this.groupBox1 = new GroupBox(); this.groupBox2 = new GroupBox(); this.groupBox3 = new GroupBox();
			this.checkBox1 = new CheckBox(); this.checkBox2 = new CheckBox();
			this.dateTimePicker1 = new DateTimePicker(); this.dateTimePicker2 = new DateTimePicker();
			this.comboBox1 = new ComboBox(); this.comboBox2 = new ComboBox(); this.comboBox3 = new ComboBox();
			this.comboBox4 = new ComboBox(); this.comboBox5 = new ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// label1
			this.label1.AutoSize = true;
			this.label1.Font = new Font(this.Font, FontStyle.Bold);
			this.label1.Location = new Point(12, 9);
			this.label1.Text = "拜访登记";
			// groupBox1: 客户
			this.label2.AutoSize = true; this.label2.Location = new Point(12, 26); this.label2.Text = "分类";
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList; this.comboBox1.Location = new Point(80, 22); this.comboBox1.Width = 120;
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox1SelectedIndexChanged);
			this.label3.AutoSize = true; this.label3.Location = new Point(214, 26); this.label3.Text = "客户名称";
			this.comboBox2.Location = new Point(280, 22); this.comboBox2.Width = 130;
			this.comboBox2.TextChanged += new EventHandler(this.ComboBox2TextChanged);
			this.label11.AutoSize = true; this.label11.ForeColor = Color.Red; this.label11.Location = new Point(412, 26); this.label11.Text = "*";
			this.label4.AutoSize = true; this.label4.Location = new Point(12, 58); this.label4.Text = "类型";
			this.comboBox3.Location = new Point(80, 54); this.comboBox3.Width = 120;
			this.label5.AutoSize = true; this.label5.Location = new Point(214, 58); this.label5.Text = "级别";
			this.comboBox4.Location = new Point(280, 54); this.comboBox4.Width = 130;
			this.label9.AutoSize = true; this.label9.Location = new Point(12, 90); this.label9.Text = "权重";
			this.textBox3.Location = new Point(80, 86); this.textBox3.Width = 120;
			this.label13.AutoSize = true; this.label13.Location = new Point(214, 90); this.label13.Text = "上级拜访";
			this.label14.AutoSize = true; this.label14.Location = new Point(280, 90);
			this.groupBox1.Controls.AddRange(new Control[] { this.label2, this.comboBox1, this.label3, this.comboBox2, this.label11, this.label4,
			                                 this.comboBox3, this.label5, this.comboBox4, this.label9, this.textBox3, this.label13, this.label14 });
			this.groupBox1.Location = new Point(12, 32); this.groupBox1.Size = new Size(430, 118); this.groupBox1.Text = "客户";
			// groupBox2: 拜访
			this.label6.AutoSize = true; this.label6.Location = new Point(12, 26); this.label6.Text = "拜访日期";
			this.dateTimePicker2.Format = DateTimePickerFormat.Custom; this.dateTimePicker2.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker2.Location = new Point(80, 22); this.dateTimePicker2.Width = 120;
			this.label7.AutoSize = true; this.label7.Location = new Point(214, 26); this.label7.Text = "时间";
			this.dateTimePicker1.Format = DateTimePickerFormat.Custom; this.dateTimePicker1.CustomFormat = "HH:mm"; this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Location = new Point(280, 22); this.dateTimePicker1.Width = 130;
			this.label8.AutoSize = true; this.label8.Location = new Point(12, 58); this.label8.Text = "来源";
			this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList; this.comboBox5.Location = new Point(80, 54); this.comboBox5.Width = 120;
			this.checkBox1.AutoSize = true; this.checkBox1.Location = new Point(214, 56); this.checkBox1.Text = "复访";
			this.checkBox2.AutoSize = true; this.checkBox2.Checked = true; this.checkBox2.Location = new Point(330, 56); this.checkBox2.Text = "有效";
			this.groupBox2.Controls.AddRange(new Control[] { this.label6, this.dateTimePicker2, this.label7, this.dateTimePicker1, this.label8,
			                                 this.comboBox5, this.checkBox1, this.checkBox2 });
			this.groupBox2.Location = new Point(12, 158); this.groupBox2.Size = new Size(430, 88); this.groupBox2.Text = "拜访";
			// groupBox3: 拜访内容
			this.label10.AutoSize = true; this.label10.Location = new Point(12, 26); this.label10.Text = "版本";
			this.textBox1.Location = new Point(80, 22); this.textBox1.Width = 120;
			this.textBox1.KeyDown += new KeyEventHandler(this.TextBox1KeyDown);
			this.textBox2.Location = new Point(12, 54); this.textBox2.Width = 398;
			this.textBox2.KeyDown += new KeyEventHandler(this.TextBox2KeyDown);
			this.label12.AutoSize = true; this.label12.ForeColor = Color.Red; this.label12.Location = new Point(412, 58); this.label12.Text = "*";
			this.groupBox3.Controls.AddRange(new Control[] { this.label10, this.textBox1, this.textBox2, this.label12 });
			this.groupBox3.Location = new Point(12, 254); this.groupBox3.Size = new Size(430, 88); this.groupBox3.Text = "拜访内容";
			// buttons
			this.button1.Location = new Point(190, 352); this.button1.Text = "提交";
			this.button1.Click += new EventHandler(this.BtnSubmitClick);
			this.button2.Location = new Point(276, 352); this.button2.Text = "重置";
			this.button2.Click += new EventHandler(this.Button2Click);
			this.button3.Location = new Point(362, 352); this.button3.Text = "关闭";
			this.button3.Click += new EventHandler(this.Button3Click);
			// FormSeeCustomer
			this.ClientSize = new Size(454, 388);
			this.Controls.AddRange(new Control[] { this.label1, this.groupBox1, this.groupBox2, this.groupBox3, this.button1, this.button2, this.button3 });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSeeCustomer";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "新增拜访";
			this.Load += new EventHandler(this.FormSeeCustomerLoad);
			this.FormClosed += new FormClosedEventHandler(this.FormSeeCustomerFormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
