/*
 * Holds the customer tree, the status strip and the click-to-call path, plus static state that
 * other forms can read. Selecting a tree node is routed by its own text and its parent's text to
 * export, category or help handling. The status-strip refresh runs QxGn, then rebuilds the module
 * menu and the customer tree. ShowFormShow looks up a dialled number and opens either a contact
 * form or a customer-phone form, registering each with master before showing it. Call reads the
 * gateway address from a file, checks and opens a connection, then sends a make-call request;
 * closing calls ExitSystem, and disposal also stops the notice service.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using System.IO;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Business;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.Forms.Customer;
using System.Web;
#endregion
namespace Com.TELMEBEX.Forms
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// These flags and the strings below are static, so every MainForm instance and any other
		/// form share one copy and can read or set it without a reference to the form.
		/// </summary>
		public static int myspaceflag=0;
		public static int customerflag=0;
		public static int seecustomerflag=0;
		public static int warrantyflag=0;
		public static int salerecordflag=0;
		public static int emailflag=0;
		public static int noticeflag=0;
		public static int smsflag=0;
		/// <summary>
		/// 当前选择操作的功能模块名称
		/// </summary>
		public static string currentFunction = "客户认证注册";
		/// <summary>
		/// 发布通知的人员
		/// </summary>
		public static string senderFunction = "";
        public static string window_state = "";
        public static string tvCustomerCon = "";
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private bool flag5;
        private bool flag6;
        private bool flag7;
        private bool flag8;
        private int counter;
        private bool flag9;
        private List<GGEntity> noticeList;
        /// <summary>
        /// Static, unlike the notice list and thread beside it, so one key is shared across all
        /// instances.
        /// </summary>
        private static string noticeKey = "";
        private System.Threading.Thread noticeThread;
        private Socket listenSocket;
        private System.Threading.Thread listenThread;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private CSharpWin.TabControlEx tabControl1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TreeView tvCustomer;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;

		protected void TvCustomerClick(object sender, EventArgs e)
		{
		}
		protected void ToolStripStatusLabel2Click(object sender, EventArgs e)
		{
		}
		protected void ToolStripStatusLabel3Click(object sender, EventArgs e)
		{
		}
		protected void ToolStripStatusLabel5Click(object sender, EventArgs e)
		{
			// The wait cursor covers the whole refresh: QxGn runs first, then the module menu and
			// the customer tree are rebuilt, so both are built after QxGn has run.
			this.Cursor = Cursors.WaitCursor;
			this.QxGn();
			this.GenerateModuleMenu();
			this.GenerateTvCustomer();	
			this.Cursor = Cursors.Arrow;
		}
		
		protected void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
            // ExitSystem receives null sender and args here, so it must not depend on either.
            this.ExitSystem(null, null);
            this.Cursor = Cursors.Arrow;

		}

        
		//通知提示动作 
		public void ShowStatus(string msg)
		{
			// Writes to the label directly without marshalling, so callers on other threads have
			// to switch to the UI thread first.
			lblStatus.Text = msg;
		}
        public void ShowFormShow(string phonenumber)
        {
             //我的收藏打开的情况
                    CustomerPhoneEntity entity = new CustomerPhoneEntity();
                    // The lookup runs only for a non-null, non-empty number; otherwise entity
                    // stays the freshly constructed one and is judged as it is by the test below.
                    if (null != phonenumber && "" != phonenumber)
                    {
                        CustomerPhoneBiz myinfophonebiz = new CustomerPhoneBiz();

                        StringBuilder sbuffer = new StringBuilder();

                        // Single quotes in the number are doubled so it stays inside the quoted
                        // literal of this filter, e.g. 12'3 becomes '12''3'.
                        sbuffer.Append(" CustomerPhone.Telephone = '" + phonenumber.Replace("'", "''") + "' ");

                        List<CustomerPhoneEntity> plistcons = myinfophonebiz.GetTelEntities(sbuffer.ToString());
                        // Only the first matching row is used: the loop breaks after one
                        // assignment, and with no match entity keeps its earlier value.
                        foreach (CustomerPhoneEntity item in plistcons)
                        {
                            entity = item;
                            break;
                        }
                    }
                    // A match linked to a contact, with ContactId present and above 0, opens the
                    // contact form; anything else opens the customer-phone form with the number.
                    if (entity != null && entity.ContactId != null && entity.ContactId > 0)
                    {
                        //更新最近联系人的通话时间
                        CustomerPhoneBiz myownphonebiz = new CustomerPhoneBiz();
                        CustomerPhoneEntity myownphoneentity = new CustomerPhoneEntity();
                        // The update entity sets only CustomerDate, today's date as yyyy-MM-dd,
                        // and is applied to the matched row by its Id.
                        myownphoneentity.CustomerDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                        myownphonebiz.Update(myownphoneentity, " Id = " + entity.Id);
                        FormContactsOri form = new FormContactsOri(entity.ContactId.Value);
                        // The form is registered with master before Show, as in the other branch
                        // and in SelectDate_Click.
                        master.FormMask_AddOwnedForm(form);
                        form.Show();
                    }
                    else
                    {
                        // Starts at 0 and then takes the entity's CustomerId.
                        int cst_id = 0;
                        if (entity != null)
                            cst_id = entity.CustomerId;
                        FormCustomerPhoneOri form = new FormCustomerPhoneOri(cst_id, phonenumber);
                        master.FormMask_AddOwnedForm(form);
                        form.Show();
                    }

        }
        /// <summary>
        /// Reads the gateway host and port from the first line of thecall.txt beside the
        /// executable, written as "host,port".
        /// </summary>
        public void Call(string userTel) {
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "thecall.txt")) == false)
            {
                MessageBox.Show(GeneralHelper.GetRM("\\操作提示::1545", "未找到软交换服务器配置！请检查E:\\"));
                return;
            }
            // The file is opened, its first line is read, and both reader and stream are closed
            // before the line is parsed.
            FileStream fs = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "thecall.txt"), FileMode.Open);
            StreamReader reader = new StreamReader(fs);
            string ph = reader.ReadLine();
            reader.Close();
            fs.Close();
            // The line is split on commas: strs[0] is the host and strs[1] must parse as an int
            // port, e.g. "gw,5060" gives host gw and port 5060; a line without a comma or with a
            // non-numeric port throws here instead of showing a prompt.
            string[] strs = ph.Split(',');

            NetTools nt = new NetTools(strs[0], int.Parse(strs[1]));
            // There are two checks, CanConnect and then Connect, whose result of 0 counts as
            // failure; each failure shows a prompt and returns before any request is built.
            if (nt.CanConnect() == false)
            {
                MessageBox.Show(GeneralHelper.GetRM("\\操作提示::1546", "请连接语音网关!"));
                return;
            }
            int connectResult = nt.Connect();
            if (connectResult == 0)
            {
                MessageBox.Show(GeneralHelper.GetRM("\\操作提示::1547", "请连接语音网关!"));

                return;
            }
            // The request carries ConnectClientID as the client id, userTel as the user name and
            // ClickCallPhone as the number called; it is sent through a separate Com.NetTools
            // instance, not through nt.
            com._267go.cti.voice31.makecallrequest request = new com._267go.cti.voice31.makecallrequest();
            request.clientid = ConnectClientID;
            request.username = userTel;
            request.userpassword = "<password>";
            request.username_extension = "=";
            request.password_extension = "=";
            request.callee = "6"; //请输入示闲或非示闲

            request.callid = "";
            request.called = ClickCallPhone;
            request.user_data = "";
            request.user_data_extension = "";
            request.cux_request_id = "";
            Com.NetTools cux = new Com.NetTools();
            cux.SendMessage(request);
	}
		protected void TvCustomerAfterSelect(object sender, TreeViewEventArgs e)
		{
			// A node whose text matches the resource text for key 296 is ignored entirely.
			if (tvCustomer.SelectedNode.Text != GeneralHelper.GetRM("\\操作提示::296", "说明"))
			{
				// A node whose text starts with the export prefix runs button3_Click and stops
				// there.
				if (tvCustomer.SelectedNode.Text.StartsWith("导出TXT"))
				{
					this.button3_Click(null, null);
					return;
				}
				// Nodes with children, or whose parent's text is one of two category captions, go
				// to ChooseEffective, and every other node goes to ChooseHelpEffective; both
				// receive the parent's text, which the ?. operator makes null for a root node.
				if (this.tvCustomer.SelectedNode.Nodes.Count > 0 || (this.tvCustomer.SelectedNode.Parent != null && this.tvCustomer.SelectedNode.Parent.Text ==GeneralHelper.GetRM("\\操作提示::541", "客户信息"))
					|| (this.tvCustomer.SelectedNode.Parent != null && this.tvCustomer.SelectedNode.Parent.Text == GeneralHelper.GetRM("\\操作提示::542", "客户")))
				{
					this.ChooseEffective(tvCustomer.SelectedNode.Parent?.Text);
					return;
				}
				else
					this.ChooseHelpEffective(tvCustomer.SelectedNode.Parent?.Text);
				
			}
			
		}
        /// <summary>
        /// 查询通话记录
        /// </summary>
	   protected void SelectDate_Click(object sender, System.EventArgs e)
	   {
            // The DateBegin and DateEnd text is passed on as it is; no date parsing or range check
            // happens here.
            FormCustomerPhoneList f = new FormCustomerPhoneList(DateBegin.Text, DateEnd.Text);
		   master.FormMask_AddOwnedForm(f);
		   f.Show();

	   }
#region IDisposable 成员
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
                // After the designer components, the NotifyStop delegate is called when one is
                // set, so disposing the form from managed code also stops notice handling.
                if (NoticeService.Library.NotifyStop != null)
                NoticeService.Library.NotifyStop();
			}
			base.Dispose( disposing );
		}
#endregion
	}
}
