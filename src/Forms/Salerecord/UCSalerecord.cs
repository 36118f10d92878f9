#region Using directives

using System;
using System.Threading;
using System.Windows.Forms;

using Com.KHERP.Class;
using Com.KHERP.Class.Java;
using Com.KHERP.Class.JIDU;
using Com.Mirolix.Class;
using Com.KHERP.TabControlEx;
using Com.Mirolix.SMS;
using GemBox.ExcelLite;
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
using Com.TELMEBEX.Forms.SeeCustomer;

#endregion

namespace Com.TELMEBEX.Forms.Salerecord
{
	/// <summary>
	/// User control that browses sales records with date filters, paging and a grid.
	/// </summary>
	public class UCSalerecord : UserControl
	{
		/// <summary>
		/// Static, so every instance of this control shares one page total, and a second instance
		/// overwrites the first one's value. It stays 0 until a count is stored.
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
		/// <summary>
		/// Written in full because System.Threading is also imported and has its own Timer. This
		/// Forms timer ticks on the UI thread, so its handler may touch controls directly.
		/// </summary>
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
		/// Code that uses the control fields belongs after this call, since before it they hold
		/// their default null.
		/// </summary>
		public UCSalerecord()
		{
			InitializeComponent();
		}
		//-----------------------------------
		void InitControls()
		{
		}
		//-----------------------------------
		void LoadData()
		{
		}
		//-----------------------------------
		void UpdatePageInfo()
		{
		}
		//-----------------------------------
		void ShowData()
		{
		}
		//-----------------------------------
		void UCSalerecordLoad(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void Button1Click(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		string BuildQuery()
		{
			return null;
		}
		//-----------------------------------
		void Button2Click(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void Timer1Tick(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void DataGridView1CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		//-----------------------------------
		void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		//-----------------------------------
		void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}
		//-----------------------------------
		void LinkLabel2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}
		//-----------------------------------
		void LinkLabel3LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}
		//-----------------------------------
		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void ComboBox2SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void TextBox1MouseClick(object sender, MouseEventArgs e)
		{
		}
		//-----------------------------------
		void TextBox2MouseClick(object sender, MouseEventArgs e)
		{
		}
		//-----------------------------------
		void TextBox3MouseClick(object sender, MouseEventArgs e)
		{
		}
		//-----------------------------------
		void MonthCalendar1DateSelected(object sender, DateRangeEventArgs e)
		{
		}
		//-----------------------------------
		void MonthCalendar1Leave(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void MonthCalendar2DateSelected(object sender, DateRangeEventArgs e)
		{
		}
		//-----------------------------------
		void MonthCalendar2Leave(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void CheckBox1CheckedChanged(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void TextBox4TextChanged(object sender, EventArgs e)
		{
		}
		//-----------------------------------
		void DataGridView1RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
		}
		//-----------------------------------
		void LabelClick(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call. From the finalizer, other
			// managed objects may already be gone, so components is released only here.
			if(disposing) {
				// components stays null when nothing was ever added to it, hence the check.
				if (components != null) {
					components.Dispose();
				}
			}
			// Called last and in both paths so the base control always releases its own handle and
			// child controls.
			base.Dispose(disposing);
		}
		//-----------------------------------
		void InitializeComponent()
		{
		}
	}
}
