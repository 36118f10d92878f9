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

#endregion

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    /// <summary>
    /// User control that browses visit records with date filters, paging and a grid.
    /// </summary>
    public class UCSeeCustomer : UserControl
    {
        int st = 0;
        string xianji = "";
        
        //------------------------------------------------------
       
        public static string current_tid = "";
        /// <summary>
        /// Public statics, shared by all instances and reachable from other forms. They start as ""
        /// rather than null.
        /// </summary>
        public static string seeCustomerflag = "";
        public static string mainkey = "";
        public static string seeid = "";
		/// <summary>
		/// Separate from UCSalerecord.allPages, so the two page totals are not linked.
		/// </summary>
		public static double allPages = 0;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox1;
        private ToolTip toolTip1;
        private Button button1;
        private DataGridView dataGridView1;
        private Panel panel1;
        /// <summary>
        /// Written in full because System.Threading is also imported. This timer ticks on the UI
        /// thread, so its handler may update controls directly.
        /// </summary>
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
        }
		//---------------------------------------------
        void UCSeeCustomerLoad(object sender, EventArgs e)
        {
        }
		//---------------------------------------------
        void LoadData(string query)
        {
        }
        //---------------------------------------------------------------
        string BuildWhere(string value)
        {
            return null;
        }
        //---------------------------------------------
        void BindGrid(string sql)
        {
        }
		//---------------------------------------------------------------
		void RefreshPage()
		{
		}
		//---------------------------------------------------------------
		void UpdatePageInfo()
		{
		}
		//---------------------------------------------------------------
        void LoadPage(int page)
        {
        }
        //---------------------------------------------------------------
        void SetPageButtons(int page)
        {
        }
		//---------------------------------------------
        protected void BtnSeeCustomerClick(object sender, EventArgs e)
        {
            
        }

        void Button2Click(object sender, EventArgs e)
        {
        }
		
        void Button3Click(object sender, EventArgs e)
        {
        }

        void Button4Click(object sender, EventArgs e)
        {
        }

        void Button5Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For a header cell e.RowIndex is -1, so a row index must be checked before it is used.
        /// </summary>
        void DataGridView1CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        void LinkLabel2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        void LinkLabel3LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after each row is painted, so anything drawn here appears over the row's content.
        /// </summary>
        void DataGridView1RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }
        void Timer1Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MouseMove repeats while the pointer is over the button. The matching MouseLeave fires
        /// once when the pointer goes.
        /// </summary>
        void Button2MouseMove(object sender, MouseEventArgs e)
        {
        }

        void Button2MouseLeave(object sender, EventArgs e)
        {
        }

        void Button3MouseMove(object sender, MouseEventArgs e)
        {
        }

        void Button3MouseLeave(object sender, EventArgs e)
        {
        }

        void Button4MouseMove(object sender, MouseEventArgs e)
        {
        }

        void Button4MouseLeave(object sender, EventArgs e)
        {
        }

        void Button5MouseMove(object sender, MouseEventArgs e)
        {
        }

        void Button5MouseLeave(object sender, EventArgs e)
        {
        }

        void Button6MouseMove(object sender, MouseEventArgs e)
        {
        }

        void Button6MouseLeave(object sender, EventArgs e)
        {
        }

        void TextBox1MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// DateSelected fires when the user picks a date. Leave fires when focus moves off the
        /// calendar, whether a date was picked or not.
        /// </summary>
        void MonthCalendar1DateSelected(object sender, DateRangeEventArgs e)
        {
        }

        void MonthCalendar1Leave(object sender, EventArgs e)
        {
        }

        void TextBox2MouseClick(object sender, MouseEventArgs e)
        {
        }

        void MonthCalendar2DateSelected(object sender, DateRangeEventArgs e)
        {
        }

        void MonthCalendar2Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// e.RowIndex is -1 on a header double-click as well.
        /// </summary>
        void DataGridView1CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
        }
        void Button6Click(object sender, EventArgs e)
        {
        }
		
		//------------------------------------------------
		// 清理所有正在使用的资源。
		//------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // Called in both paths so the control's own handle and child controls are always
            // released.
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
        }
    }
}
