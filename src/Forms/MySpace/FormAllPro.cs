/*
 * Offers a birthday filter with three choices, and its search button reruns that combo's selection
 * handler. A mouse-down on the middle panel records the click point in the right panel's parent
 * coordinates, and picking a date hides the month calendar. Several helpers each create an SWMaill
 * for a host and log in with a user and password. Disposal stops the notice service as well as the
 * designer components.
 */
#region Using Directives
using CSharpWin;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Com.APP.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Business.SysParam;
using Com.TELMEBEX.Business;
using Com.TELMEBEX.Forms.MySpace;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;

#endregion

namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// Description of FormAllPro.
	/// </summary>
	public partial class FormAllPro : Form
	{
		
		private System.Data.DataTable mydatatable;
		private System.Data.DataTable myownri_datatable;
		private System.Data.DataTable myownrc_datatable;
		private System.Data.DataTable myserchri_datatable;
		private System.Data.DataTable myserchrc_datatable;
		private System.Data.DataTable mystjj_datatable;
		private bool isright=false;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridView dataGridView2;
		private System.Windows.Forms.ComboBox cmbBirthday;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView dataGridView3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.DataGridView dataGridView4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.DataGridView dataGridView5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.DataGridView dataGridView6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Panel Panel_right;
		private System.Windows.Forms.Panel Panel_middle;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel Panel_left;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
	
		protected void FormAllProLoad(object sender, EventArgs e)
		{
			this.BindGroupList();

		}
		
		protected void BindGroupList()
		{
            //前日·本周

            this.cmbBirthday.DisplayMember = "TextField";
            // DisplayMember and ValueMember name the Item properties that are shown and used as
            // the value; the three entries carry the values 0, 1 and 2 in that order.
            this.cmbBirthday.ValueMember = "ValueField";
            this.cmbBirthday.Items.Add(new Item(GeneralHelper.GetRM("\\操作提示::478", "当日生日"),"0"));
            this.cmbBirthday.Items.Add(new Item(GeneralHelper.GetRM("\\操作提示::479", "前日生日"), "1"));
            this.cmbBirthday.Items.Add(new Item(GeneralHelper.GetRM("\\操作提示::480", "本周生日"), "2"));
            // Index 0 makes the first choice the default; setting SelectedIndex raises
            // SelectedIndexChanged when a handler is attached.
            this.cmbBirthday.SelectedIndex = 0;

        }
   

		protected void DtpTimeEnter(object sender, EventArgs e)
		{
		}

		protected void Panel_middleMouseDown(object sender, MouseEventArgs e)
		{
			//客户联系人切换左右栏
			try
			{
				// The click point is mapped from Panel_middle's client space to screen space and
				// then into the client space of Panel_right's parent, so Panel_rightLOC uses the
				// same coordinates as Panel_right's Location; any exception is swallowed and
				// leaves the field as it was.
				this.Panel_rightLOC = this.Panel_right.Parent.PointToClient(this.Panel_middle.PointToScreen(e.Location));

                
			}
			catch
			{
			}
		}
		
		protected void BtnSearchClick(object sender, EventArgs e)
		{

            // Search reuses the combo's selection handler, called with null sender and args, so
            // that handler must not rely on either.
            this.cmbBirthday_SelectedIndexChanged(null, null);
		}

		protected void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
		{
            // Picking a date only hides the calendar; this handler does not read the chosen date.
            this.monthCalendar1.Visible = false;
		}
        private void Show(string host, string user, string password) { 
        // The SWMaill is held only in a local variable, and Show2 through show6 below repeat this
        // same create-and-login body.
        SWMaill widget=new SWMaill(host);
            widget.Login(user,password);
        }
		private void Show2(string host, string user,string password)
		{
            SWMaill widget = new SWMaill(host);
            widget.Login(user, password);

		}
        private void show3(string host, string user, string password)
        {
            SWMaill widget = new SWMaill(host);
            widget.Login(user, password);
        }
        private void show4(string host, string user, string password)
        {
            SWMaill widget = new SWMaill(host);
            widget.Login(user, password);
        }
        private void show5(string host, string user, string password)
        {
            SWMaill widget = new SWMaill(host);
            widget.Login(user, password);
        }
        private void show6(string host, string user, string password)
        {
            SWMaill widget = new SWMaill(host);
            widget.Login(user, password);

        }
        private void ArrowShow(string smt,string mailmaxes,string mypwd) {
        }

        #region IDisposable 成员

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Besides the designer components, disposal calls NotifyStop when that delegate is
                // set.
                if (NoticeService.Library.NotifyStop != null)
                NoticeService.Library.NotifyStop();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
