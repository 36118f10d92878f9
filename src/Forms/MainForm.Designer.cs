using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms
{
	partial class MainForm
	{
		/// <summary>
		/// The module names (menu PARAMNAME) the current user's rights allow, filled by QxGn.
		/// </summary>
		private List<string> userRights = new List<string>();

		public MainForm()
		{
			InitializeComponent();
			this.QxGn();
			this.GenerateModuleMenu();
			this.GenerateTvCustomer();
			this.StartNoticeThread();
			this.Load += new EventHandler(this.StartListen);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tabControl1 = new CSharpWin.TabControlEx();
			this.tvCustomer = new System.Windows.Forms.TreeView();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.DateBegin = new System.Windows.Forms.DateTimePicker();
			this.DateEnd = new System.Windows.Forms.DateTimePicker();
			this.SelectDate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// toolStrip1: one button per module, made by GenerateModuleMenu
			this.toolStrip1.Dock = DockStyle.Top;
			this.toolStrip1.Name = "toolStrip1";
			// tvCustomer
			this.tvCustomer.Dock = DockStyle.Left;
			this.tvCustomer.Width = 200;
			this.tvCustomer.Name = "tvCustomer";
			this.tvCustomer.AfterSelect += new TreeViewEventHandler(this.TvCustomerAfterSelect);
			this.tvCustomer.Click += new EventHandler(this.TvCustomerClick);
			// tabControl1
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			// lblStatus
			this.lblStatus.Dock = DockStyle.Fill;
			this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
			this.lblStatus.Name = "lblStatus";
			// panel1: status line above the status strip
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Height = 24;
			this.panel1.Controls.Add(this.lblStatus);
			// DateBegin, DateEnd, SelectDate: the call records of the chosen dates, right of the status line
			this.DateBegin.Format = DateTimePickerFormat.Short;
			this.DateBegin.Width = 110;
			this.DateBegin.Dock = DockStyle.Right;
			this.DateEnd.Format = DateTimePickerFormat.Short;
			this.DateEnd.Width = 110;
			this.DateEnd.Dock = DockStyle.Right;
			this.SelectDate.Text = "查询通话记录";
			this.SelectDate.Width = 100;
			this.SelectDate.Dock = DockStyle.Right;
			this.SelectDate.Click += new EventHandler(this.SelectDate_Click);
			this.panel1.Controls.Add(this.DateBegin);
			this.panel1.Controls.Add(this.DateEnd);
			this.panel1.Controls.Add(this.SelectDate);
			// statusStrip1
			this.toolStripStatusLabel1.Text = PubShare.UserName;
			this.toolStripStatusLabel5.Text = "刷新";
			this.toolStripStatusLabel5.IsLink = true;
			this.toolStripStatusLabel5.Click += new EventHandler(this.ToolStripStatusLabel5Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel5 });
			this.statusStrip1.Name = "statusStrip1";
			// notifyIcon1: the tray icon of the notice thread (a blank placeholder icon)
			this.notifyIcon1.Icon = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
			this.notifyIcon1.Text = "客户管理";
			this.notifyIcon1.Visible = true;
			// MainForm
			this.ClientSize = new Size(1024, 700);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.tvCustomer);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "MainForm";
			this.Text = "客户管理";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.FormClosing += new FormClosingEventHandler(this.MainFormFormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 权限功能: loads the module names the current user may open.
		/// </summary>
		private void QxGn()
		{
			userRights.Clear();
			foreach (DataRow row in new RightService().GetUserRight(PubShare.UserName).Rows)
				userRights.AddRange(row["Rightscope"].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// One toolbar button per allowed row of the menu group: PARAMNAME is the caption, PARAMVALUE
		/// the full class name of the screen.
		/// </summary>
		private void GenerateModuleMenu()
		{
			toolStrip1.Items.Clear();
			foreach (DataRow row in new SysParamService().GetMenuList(ParamEnum.Param_Menu).Rows)
			{
				string name = row["PARAMNAME"].ToString();
				if (!userRights.Contains(name))
					continue;
				ToolStripButton button = new ToolStripButton(name);
				button.Tag = row["PARAMVALUE"].ToString();
				button.Click += new EventHandler(this.ModuleButtonClick);
				toolStrip1.Items.Add(button);
			}
		}

		private void ModuleButtonClick(object sender, EventArgs e)
		{
			ToolStripButton button = (ToolStripButton)sender;
			OpenModule(button.Text, (string)button.Tag);
		}

		/// <summary>
		/// A UserControl opens once as a tab page, guarded by its static flag (UCSms: smsflag); a Form
		/// opens as a dialog.
		/// </summary>
		public void OpenModule(string caption, string className)
		{
			Type type = Type.GetType(className, true);
			currentFunction = caption;
			if (typeof(Form).IsAssignableFrom(type))
			{
				((Form)Activator.CreateInstance(type)).ShowDialog(this);
				return;
			}
			FieldInfo flag = typeof(MainForm).GetField(type.Name.Substring(2).ToLower() + "flag", BindingFlags.Public | BindingFlags.Static);
			if (flag != null && (int)flag.GetValue(null) == 1)
			{
				tabControl1.SelectedTab = tabControl1.TabPages[className];
				return;
			}
			Control module = (Control)Activator.CreateInstance(type);
			module.Dock = DockStyle.Fill;
			TabPage page = new TabPage(caption);
			page.Name = className;
			page.Controls.Add(module);
			tabControl1.TabPages.Add(page);
			tabControl1.SelectedTab = page;
			if (flag != null)
				flag.SetValue(null, 1);
		}

		/// <summary>
		/// Ends the background work of the window; called while it closes.
		/// </summary>
		private void ExitSystem(object sender, EventArgs e)
		{
			if (Com.TELMEBEX.AppCode.Notice.NoticeService.Library.NotifyStop != null)
				Com.TELMEBEX.AppCode.Notice.NoticeService.Library.NotifyStop();
			this.notifyIcon1.Visible = false;
			if (listenSocket != null)
				listenSocket.Close();
		}

		/// <summary>
		/// The number to dial, set by the caller of Call.
		/// </summary>
		public string ClickCallPhone = "";
		/// <summary>
		/// The client id the gateway gave the connection that Call opened.
		/// </summary>
		private string ConnectClientID
		{
			get { return Com.NetTools.ClientId.ToString(); }
		}
		private System.Windows.Forms.DateTimePicker DateBegin;
		private System.Windows.Forms.DateTimePicker DateEnd;
		private System.Windows.Forms.Button SelectDate;

		/// <summary>
		/// Listens on 127.0.0.1 and the CallListenPort of App.config for the numbers of incoming
		/// calls that the gateway sends, one a connection, and pops each up on the window's thread.
		/// A port in use leaves the window without pop-ups and says so in the status line.
		/// </summary>
		private void StartListen(object sender, EventArgs e)
		{
			listenSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
			try
			{
				listenSocket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, int.Parse(System.Configuration.ConfigurationManager.AppSettings["CallListenPort"])));
				listenSocket.Listen(5);
			}
			catch (System.Net.Sockets.SocketException ex)
			{
				listenSocket.Close();
				listenSocket = null;
				ShowStatus("来电监听未启动：" + ex.Message);
				return;
			}
			listenThread = new System.Threading.Thread(this.Listen);
			listenThread.IsBackground = true;
			listenThread.Start();
		}

		private void Listen()
		{
			try
			{
				while (true)
				{
					// Accept throws once ExitSystem closes the socket, which ends the thread.
					using (System.Net.Sockets.Socket client = listenSocket.Accept())
					using (System.IO.StreamReader reader = new System.IO.StreamReader(new System.Net.Sockets.NetworkStream(client), System.Text.Encoding.UTF8))
					{
						string phone = null;
						client.ReceiveTimeout = 5000;
						try
						{
							phone = reader.ReadLine();
						}
						catch (System.IO.IOException)
						{
						}
						if (!string.IsNullOrEmpty(phone))
							this.BeginInvoke(new Action<string>(this.ShowFormShow), phone.Trim());
					}
				}
			}
			catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
			{
			}
		}

		/// <summary>
		/// The owner of the windows this one opens.
		/// </summary>
		private MainForm master
		{
			get { return this; }
		}

		public void FormMask_AddOwnedForm(Form form)
		{
			this.AddOwnedForm(form);
		}

		/// <summary>
		/// 客户信息: one node per customer category (cust group) and 导出TXT; 说明: one node per module
		/// (menu group). Cleared first, so a refresh does not double it.
		/// </summary>
		private void GenerateTvCustomer()
		{
			tvCustomer.Nodes.Clear();
			TreeNode cust = tvCustomer.Nodes.Add(GeneralHelper.GetRM("\\操作提示::541", "客户信息"));
			foreach (DataRow row in new SysParamService().GetParamList(ParamEnum.Param_Cust).Rows)
				cust.Nodes.Add(row["PARAMNAME"].ToString());
			cust.Nodes.Add("导出TXT");
			TreeNode help = tvCustomer.Nodes.Add(GeneralHelper.GetRM("\\操作提示::296", "说明"));
			foreach (DataRow row in new SysParamService().GetMenuList(ParamEnum.Param_Menu).Rows)
				help.Nodes.Add(row["PARAMNAME"].ToString());
			tvCustomer.ExpandAll();
		}

		/// <summary>
		/// The chosen category becomes tvCustomerCon; the root (no parent) chooses all customers.
		/// </summary>
		private void ChooseEffective(string parentText)
		{
			tvCustomerCon = parentText == null ? "" : tvCustomer.SelectedNode.Text;
			ShowStatus("当前选择：" + tvCustomer.SelectedNode.Text);
		}

		private void ChooseHelpEffective(string parentText)
		{
			HelpService.GetHelpService(tvCustomer.SelectedNode.Text);
		}

		/// <summary>
		/// 导出TXT: asks for a file name, then writes the customers of tvCustomerCon (all when empty).
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "文本文件|*.txt";
			sfd.FileName = "客户导出.txt";
			if (sfd.ShowDialog() == DialogResult.OK)
				ExportCustomers(sfd.FileName);
		}

		/// <summary>
		/// One customer a line, fields separated by tabs.
		/// </summary>
		private void ExportCustomers(string fileName)
		{
			List<string> lines = new List<string>();
			foreach (DataRow row in new Com.Server.AppCode.DAO.DataOperator().ExecuteDataTable("select UnitName, Contact, Mobile, Address, Category from Customer where @p0 = '' or Category = @p0 order by Id", tvCustomerCon).Rows)
				lines.Add(string.Join("\t", row.ItemArray));
			System.IO.File.WriteAllLines(fileName, lines);
			ShowStatus("导出完成：" + lines.Count + " " + fileName);
		}

		/// <summary>
		/// Starts the notice thread, a background thread that shows the new notices every few seconds
		/// until NoticeService.Library.NotifyStop is called (by Dispose and ExitSystem). Each window
		/// adds its stop to the hook, so the hook stops every notice thread.
		/// </summary>
		private void StartNoticeThread()
		{
			System.Threading.ManualResetEvent stop = new System.Threading.ManualResetEvent(false);
			Com.TELMEBEX.AppCode.Notice.NoticeService.Library.NotifyStop += delegate { stop.Set(); };
			noticeThread = new System.Threading.Thread(delegate()
			{
				do
				{
					// A round that fails (database away, window closing) is tried again next time.
					try { this.ShowNewNotices(); }
					catch (Exception) { }
				}
				while (!stop.WaitOne(3000));
			});
			noticeThread.IsBackground = true;
			noticeThread.Start();
		}

		/// <summary>
		/// One round of the notice thread, once the window is up: the current member's notices whose
		/// Tid is not in noticeKey go into noticeList and are shown once each, oldest first, in the
		/// tray balloon and the status line.
		/// </summary>
		private void ShowNewNotices()
		{
			if (!this.IsHandleCreated)
				return;
			DataTable dt = new Com.TELMEBEX.AppCode.Notice.NoticeService().GetNoticeList("");
			List<GGEntity> list = new List<GGEntity>();
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
			{
				string key = "," + dt.Rows[i]["Tid"] + ",";
				if (noticeKey.Contains(key))
					continue;
				noticeKey += key;
				list.Add(new GGEntity { GgText = "通知：" + dt.Rows[i]["Noticecontent"] });
			}
			noticeList = list;
			if (list.Count > 0)
				this.BeginInvoke(new MethodInvoker(delegate
				{
					foreach (GGEntity notice in list)
					{
						this.notifyIcon1.ShowBalloonTip(5000, "通知公告", notice.GgText, ToolTipIcon.Info);
						this.ShowStatus(notice.GgText);
					}
				}));
		}
	}
}
