using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

using GemBox.ExcelLite;

using Com.KHERP.Class;
using Com.KHERP.Class.Java;
using Com.KHERP.Class.JIDU;
using Com.Mirolix.Class;
using Com.KHERP.TabControlEx;
using Com.Mirolix.SMS;
using Com.DataBase;
using Com.DataSearch.PL;
using Com.ReturnBill.PL;
using Com.CustomerInput.PL;
using Com.SaleRecord.PL;
using Com.DataSearch.BLL;
using Com.ReturnBill.BLL;
using Com.CustomerInput.BLL;
using Com.SaleRecord.BLL;
using Com.UsersManage.PL;
using Com.UsersManage.BLL;
using Com.TELMEBEX.Forms;
using Com.APP.EmpTask;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
	//====================================================
	public class FormSeeCustomer : Form
	{
		/// <summary>
		/// These statics start as empty strings rather than null and are shared by every open
		/// instance of this form.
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
		}
		
		protected void FormSeeCustomerLoad(object sender, EventArgs e)
		{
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
		}
		//----------------------------------------------
		void Button2Click(object sender, EventArgs e)
		{
		}
        //--------------------------------------------------------
        void FormSeeCustomerFormClosed(object sender, FormClosedEventArgs e)
        {
        // On close, every record returned by GetSeeCustomerv is written back through
        // AddSeeCustomer as a 客户 row of type 终端客户.
        SeeCustomerDAO seecustomerDAO = SeeCustomerDAO.NewInstance();
        SeeCustomerBLL seecustomerBLL = SeeCustomerBLL.NewInstance();
        IList list = seecustomerDAO.GetSeeCustomerv();
        // The count is read once, before the loop, so rows added by the loop do not change the
        // branch later rows take.
        string sql = "select count(*) from SeeCustomer where 分类='客户'";
        DataTable dt = SeeCustomerDAO.NewInstance().GetSeeCustomerData(sql);
        bool bl;
        DateTime now = DateTime.Now;
        string str_year = now.ToString("yyyy")+"年";
        // The stamp is the year with 年, a space, then HH:mm, with no month or day.
        string str_time = now.ToString("HH")+":"+now.ToString("mm");

		int s = list.Count;
		for(int i=0;i<s;i++){
			SeeCustomerv seecustomerv = (SeeCustomerv)list[i];
			// Prefixing "" turns a null CustID into an empty string, and doubling each quote keeps
			// an ID containing ' inside the SQL literal.
			string ss = " select 客户名称 as 名称 from 终端客户 where 代码 = '"+(""+seecustomerv.CustID).Replace("'", "''")+"' ";
			DataTable dt2 = VariableDAO.NewInstance().GetName(ss);
			// Needs at least one matching 终端客户 row. With none, Rows[0] throws.
			string name =dt2.Rows[0]["名称"].ToString().Trim();
				// The two calls differ only in the fourth argument: "N" when no 客户 row existed at
				// closing, "Y" otherwise.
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
		void TextBox1KeyDown(object sender, KeyEventArgs e)
		{
		}
		
		//----------------------------------------------
		void TextBox2KeyDown(object sender, KeyEventArgs e)
		{
		}
        //-------------------------------------
        void Button3Click(object sender, EventArgs e)
        {
        }
		//--------------------------------------------------------
		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//--------------------------------------------------------
		void ComboBox2TextChanged(object sender, EventArgs e)
		{
		}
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
		//-------------------------------------------------
		void InitializeComponent()
		{
		}
	}
}
