/*
 * User control that shows the signed-in user's account figures, a notice list and a commission
 * grid. The constructor wires events and creates the statistics helpers with this control,
 * choosing WeekOpenStat or TeamInfoStat by the ydtnUncode app setting, then loads the notices. The
 * Load handler is skipped in the designer; it sets painting styles, positions the group boxes,
 * fills the account labels and loads the commission grid and work state. Each time the control
 * becomes visible, seeid is cleared and status and notices reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.CommFrom;
using Com.TELMEBEX.AppCode;
using Com.TELMEBEX.BLL.CommClass;
using Com.TELMEBEX.BLL.Sys;
using Com.TELMEBEX.BLL.TelCommon;
using Com.TELMEBEX.Forms.Sys;
namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// Description of UCMySpace.
	/// </summary>
	public partial class UCMySpace : UserControl
	{
		#region Variables
		/// <summary>
		/// Static, so one value is shared by every instance. DgvSeeNowCellClick sets it to the
		/// ticked notice row's sixth-column text when AppOrderForm has any 待录 rows. It is cleared
		/// when the ticked row is clicked again or when the control becomes visible.
		/// </summary>
		public static string seeid = "";
		private Thread workThread;
		private System.ComponentModel.IContainer components;
	    private Label label1;
        private Label label2;
        private Label label3;
        private System.Windows.Forms.Timer timer1;
        private TextBox tb_password;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Panel panel0;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private SplitContainer splitContainer1;
        private Label label28;
        private Panel panel5;
        private Panel panel6;
        private DataGridView DgvSeeNow;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Label label29;
        private TextBox tb_skey;
        private DataGridView DgvMyWeightCust;
        private Label label30;
        private Label label31;
        private Label lblNoticeTitle;
		#endregion
		
		#region Constructor
		public UCMySpace()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
            this.Load += new EventHandler(UCMySpaceLoad);
            this.VisibleChanged += new EventHandler(UCMySpaceVisibleChanged);
            this.panel10.SizeChanged += new EventHandler(Panel10SizeChanged);
            this.label29.Click += new EventHandler(Label29Click);
            this.DgvSeeNow.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DgvSeeNowRowPostPaint);
            this.DgvSeeNow.CellDoubleClick += new DataGridViewCellEventHandler(DgvSeeNowCellDoubleClick);
            this.DgvSeeNow.CellClick += new DataGridViewCellEventHandler(DgvSeeNowCellClick);
            this.DgvMyWeightCust.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DgvMyWeightCustRowPostPaint);
            this.DgvMyWeightCust.CellClick += new DataGridViewCellEventHandler(DgvMyWeightCustCellClick);
          
            #region 未开通SIM卡
			UnopenedSimStat unopenedSimStat = new UnopenedSimStat(this);
			#endregion
			
			//产品经理,信控,装维
			string rank=ConfigurationSettings.AppSettings["ydtnUncode"].ToString();
			// For these three setting values only WeekOpenStat is created; for any other value
			// TeamInfoStat is created instead and label10 gets its GetTeamInfo text.
			if(rank=="48007"||rank=="48008"||rank=="48004"){
				#region 本周开户情况
				WeekOpenStat weekOpenStat = new WeekOpenStat(this);
				#endregion
				
			}else 
			{		//商务，代理商，客户经理
					//--团队（组）个人信息-------
					TeamInfoStat teamInfoStat = new TeamInfoStat(this);
					this.label10.Text=teamInfoStat.GetTeamInfo();			
			}
			//最新消息公告
			this.LoadNotices();
		    
		}
        #endregion
        #region Methods
#region Global
        /// <summary>
        /// Places the boxes 5 pixels under panelHeader, which is 8 high in the designer, so y is
        /// 13. groupBox3 starts 270 lower at 283, just below groupBox2, which is 266 high and ends
        /// at 279.
        /// </summary>
        protected void SetGroupLocation()
		{
			this.groupBox1.SetBounds(25, 5+this.panelHeader.Height, this.panel0.Width - 15,82);
			this.groupBox2.SetBounds(25,5+this.panelHeader.Height, this.panel1.Width - 15, 266);
			this.groupBox3.SetBounds(25, 5+this.panelHeader.Height+270, this.panel1.Width - 15, 290);
		}
		/// <summary>
		/// Re-run on each resize of panel10 so the box widths follow the panels.
		/// </summary>
		protected void Panel10SizeChanged(object sender, EventArgs e)
		{
			SetGroupLocation();
		}
		protected void LblStaticCompClick(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Loads commission rows for every statistic period whose begin and end times enclose the
		/// current time, naming each employee through a join on custmanageremp. The "u" format
		/// writes local time in sortable form with a Z suffix, without converting it to UTC.
		/// </summary>
		private void LoadWeightCust()
		{   
			string sql="select Wo.WeightStatisticEmpTypeRewardDetailID as ID,Wo.EmpId,OrganizationInformation.empname as 客户经理名称,Wo.WeightStatisticSumAmount as 总出帐额,Wo.WeightStatisticSumRewardAmount as 总收款额,Wo.RewardAmount1 as 付款提成,Wo.RewardAmount2 as 收款提成,Wo.RewardAmount3 as 放号提成,Wo.RewardAmount4 as 提前提成,Wo.RewardAmount5 as 未收提成,Wo.DebitNoteBookId as 出帐单号 from ";
			
			sql+="WeightStatisticEmployeeDetail Wo left join(select CustManagerEmpID,custmanagername as empname from custmanageremp)OrganizationInformation on Wo.EmpId=OrganizationInformation.CustManagerEmpID";
			sql+=" where Wo.WeightStatisticInfoID in (select WeightStatisticInfoID from WeightStatisticInfo where StatisticBeginTime<='"+System.DateTime.Now.ToString("u")+"' and StatisticEndTime >='"+System.DateTime.Now.ToString("u")+"') order by Wo.EmpId desc";
			DataTable dt=DbHelperSQL.Query(sql);
			this.DgvMyWeightCust.DataSource = dt;
			// Setting CurrentCell to null clears the first-cell selection the grid makes when
			// bound.
			this.DgvMyWeightCust.CurrentCell=null;
			// Only the first row whose EmpId equals empid gets its column 3, the total billed
			// amount, shaded; Convert.ToInt32 throws on a non-numeric id.
			for(int i=0;i<this.DgvMyWeightCust.Rows.Count;i++){
				if(Convert.ToInt32(this.DgvMyWeightCust.Rows[i].Cells["EmpId"].Value)==Convert.ToInt32(empid)){
					this.DgvMyWeightCust.Rows[i].Cells[3].Style.BackColor =Color.LightGreen;
					break;
				}
			}
		}
		#endregion
		#region 公告
		private void ShowAccountInfo()
		{
			int n;
			// A password box text of "0" leaves the account labels untouched.
			if (this.tb_password.Text == "0")
			{
				return;
			}
			try
			{
		        // Any exception, such as a non-numeric feeValue, ends the block silently; labels
		        // after the failing line keep their old text.
		        this.label7.Text=accountName;
				// Unit type "1" multiplies by 24 and 60 and shows 分, so a value of 2 becomes 2880.
				// Type "2" multiplies by 60 and shows 次, so 2 becomes 120. Any other type shows
				// the raw value.
				if (feeUnitType == "1")
				{
					n = Convert.ToInt32(feeValue) * 24 * 60;
					this.label5.Text =n.ToString()+" 分";
				}
				else if (feeUnitType == "2")
				{
					n = Convert.ToInt32(feeValue) * 60;
					this.label5.Text =n.ToString()+" 次";
				}
				else
				{
					this.label5.Text =feeValue;
				}
			    this.label11.Text =Vitecurrentmoney;
				this.label13.Text=Viteaccountmoney;
				this.label17.Text=VitepaymentRebate;
				this.label19.Text=Viteintegral;
				this.label21.Text=Vitebusinessallowance;
				this.label22.Text= VitetotalEmp;
				this.label23.Text=VitetotalCustomers;
				this.label25.Text= SimFee;
				this.label27.Text= Vmp;
			}
			catch
			{
			}
		}
		void DgvSeeNowCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 is the checkbox column added in InitializeComponent; its formatted value
			// reads "True" when ticked. Clicking the ticked row clears seeid and leaves the tick.
			// Clicking another row clears every tick and ticks only that row.
			if (this.DgvSeeNow.SelectedRows.Count >= 1)
			{
				if (this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[0].FormattedValue.ToString()=="True")
				{
					seeid="";
					return;
				}
				for(int i=0;i<=this.DgvSeeNow.RowCount-1;i++){
					this.DgvSeeNow.Rows[i].Cells[0].Value=null;
				}
				this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[0].Value =true;

				// seeid takes the row's sixth cell only if AppOrderForm has at least one 待录 row;
				// otherwise it keeps its previous value.
				DataTable dt = DbHelperSQL.Query("select TelInformationId from AppOrderForm where TelState='待录' order by SubscribeTime");	
				if(dt.Rows.Count>0){
					seeid=this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[5].FormattedValue.ToString();
				}
			}
		}
		private void LoadNotices()
		{
		    // Bound columns are appended after the designer's checkbox column, so indexes 1 and 3
		    // here, and Cells[1] in the open handlers, refer to data columns. ReadOnly stops users
		    // ticking boxes directly; the click handler sets the ticks in code. label24 shows the
		    // row count followed by 件.
		    DataSet ds = AgentNoticeManageSys.AgentNoticeManageSysGet("", "", System.DateTime.Now.ToShortDateString(), 1, 50);
			this.DgvSeeNow.DataSource = ds.Tables[0];
			this.DgvSeeNow.ReadOnly=true;
			this.DgvSeeNow.Columns[1].Width=100;
			this.DgvSeeNow.Columns[3].Width=300;
			this.label24.Text= ds.Tables[0].Rows.Count + " 件";
		}
		#region 公告
		private void OpenNoticeManage()
		{
			// Opens the manager only when exactly one row is selected and that row is ticked, then
			// reloads the list.
			if ((this.DgvSeeNow.SelectedRows.Count == 1) && this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[0].FormattedValue.ToString().Equals("True"))
			{
				new AgentNoticeManageForm().ShowDialog();
				LoadNotices();
			}
		}
		void LnkNoticeManageClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		    OpenNoticeManage();
		}
		#region Method
		void LnkNoticeOpenClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.DgvSeeNow.SelectedRows.Count >= 1)
			{
				// Passes the row's column 1 text to the dialog and reloads the list after it
				// closes; double-clicking a row does the same.
				new AgentNoticeManageForm(this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[1].FormattedValue.ToString()).ShowDialog();
				LoadNotices();
			}
		}
		#endregion
		#endregion
		
		#region DataGrideView
		protected void DgvSeeNowRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Brush brush = Brushes.Black;
            String RowIndex = (e.RowIndex + 1).ToString();
            if (RowIndex == "0")
            {
                return;
            }
            int YSpace = 3;
            RectangleF rect = new RectangleF(e.RowBounds.Left + 2, e.RowBounds.Top + YSpace, this.DgvSeeNow.RowHeadersWidth - 4, e.RowBounds.Height - YSpace);
            e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font, brush, rect);
		}
		void LnkNoticeNewClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new FormNotice().ShowDialog();
			LoadNotices();
		}
		#endregion
		
		#endregion
		
		#region DataGrideView
		protected void DgvSeeNowCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		   if (this.DgvSeeNow.SelectedRows.Count >= 1){
				new AgentNoticeManageForm(this.DgvSeeNow.Rows[this.DgvSeeNow.CurrentRow.Index].Cells[1].FormattedValue.ToString()).ShowDialog();
				LoadNotices();
			}
		}
		
		/// <summary>
		/// Numbers rows 1-based in the row header, like the notice grid.
		/// </summary>
		protected void DgvMyWeightCustRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Brush brush = Brushes.Black;
            String RowIndex = (e.RowIndex + 1).ToString();
            int YSpace = 3;
            RectangleF rect = new RectangleF(e.RowBounds.Left + 2, e.RowBounds.Top + YSpace, this.DgvMyWeightCust.RowHeadersWidth - 4, e.RowBounds.Height - YSpace);
            e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font, brush, rect);
		}
		protected void DgvMyWeightCustCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Acts only when userpower grants seeuserid Power '1' for Wid 21, and then only on
			// column 3, the shaded column. It opens FormEditCustomer with the row's ID from column
			// 0.
			if(DbHelperSQL.Query("select Power from userpower where Uid = "+ToolLicense.ProcInjection(seeuserid)+" and Wid=21").Select("Power = '1'").Length > 0){
				if(e.ColumnIndex==3){
					new FormEditCustomer(this.DgvMyWeightCust.Rows[e.RowIndex].Cells[0].Value.ToString()).ShowDialog();
				}
			}
		}
		#endregion
		
		#region disposed
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region ComponentsUI
		public void UCMySpaceVisibleChanged(object sender, EventArgs e)
		{
            // Reloads only when the control becomes visible, not when it is hidden.
            if (this.Visible)           
            {
					seeid="";
                    this.RefreshStatus();
                    this.LoadNotices();
            }
		}
		#endregion
		#endregion

		public void UCMySpaceLoad(object sender, EventArgs e)
		{
			// DesignMode is checked so the designer does not run the database calls below. Double
			// buffering with UserPaint and AllPaintingInWmPaint reduces flicker over the
			// background image.
			if(!this.DesignMode){
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			this.BackColor = Color.FromArgb(1, 1, 1);
			this.BackgroundImage = SWXTQ.Properties.Resources.ydmybguser;					
			SetGroupLocation();
			tb_password.PasswordChar = '*';
			tb_password.Text = savedPassword;
			
			this.ShowAccountInfo();
			this.lblNoticeTitle.Text="公告";
			// imageList1 holds nine images after InitializeComponent, so index 8 is the last one.
			this.lblNoticeTitle.Image=this.imageList1.Images[8];
			//----更新号机开户率------
			this.label9.Text= "0 %";
			//----------客户预约
			this.label24.Text= "0 件";
			LoadWeightCust();
			clsKeFuGongWorkState workState = new clsKeFuGongWorkState();
			// Shows the first cell of GetIsWorking for seeuserid; an empty result throws.
			this.label31.Text=workState.GetIsWorking(seeuserid).Rows[0][0].ToString();
		}
		}
		void Label29Click(object sender, EventArgs e)
		{
			// Stretches the commission grid over panel11 and brings it to the front.
			this.Cursor=Cursors.WaitCursor;
			this.DgvMyWeightCust.Location=new Point(0,0);
			this.DgvMyWeightCust.Size=this.panel11.Size;
			this.DgvMyWeightCust.BringToFront();
			this.DgvMyWeightCust.Visible=true;
			this.Cursor=Cursors.Default;
		}

		/// <summary>
		/// The checkbox column is added to DgvSeeNow before any data is bound, which keeps it at
		/// index 0 for the click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tb_password = new TextBox();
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
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.groupBox3 = new GroupBox();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.label21 = new Label();
			this.label22 = new Label();
			this.label23 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label32 = new Label();
			this.label33 = new Label();
			this.label34 = new Label();
			this.label35 = new Label();
			this.panel0 = new Panel();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.panel4 = new Panel();
			this.splitContainer1 = new SplitContainer();
			this.label28 = new Label();
			this.panel5 = new Panel();
			this.panel6 = new Panel();
			this.DgvSeeNow = new DataGridView();
			this.panel7 = new Panel();
			this.panel8 = new Panel();
			this.panel9 = new Panel();
			this.panel10 = new Panel();
			this.panel11 = new Panel();
			this.label29 = new Label();
			this.tb_skey = new TextBox();
			this.DgvMyWeightCust = new DataGridView();
			this.label30 = new Label();
			this.label31 = new Label();
			this.lblNoticeTitle = new Label();
			this.panelHeader = new Panel();
			this.imageList1 = new ImageList(this.components);
			this.lnkNoticeManage = new LinkLabel();
			this.lnkNoticeOpen = new LinkLabel();
			this.lnkNoticeNew = new LinkLabel();
			this.SuspendLayout();
			// 
			// imageList1: blank placeholders, no image ships
			// 
			for (int i = 0; i < 9; i++) this.imageList1.Images.Add(new Bitmap(1, 1));
			// 
			// panelHeader
			// 
			this.panelHeader.Dock = DockStyle.Top;
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new Size(500, 8);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.tb_password);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Name = "groupBox1";
			this.label1.AutoSize = true; this.label1.Location = new Point(10, 20); this.label1.Name = "label1";
			this.label2.AutoSize = true; this.label2.Location = new Point(10, 40); this.label2.Name = "label2";
			this.label3.AutoSize = true; this.label3.Location = new Point(10, 60); this.label3.Name = "label3";
			this.tb_password.Location = new Point(80, 16); this.tb_password.Name = "tb_password"; this.tb_password.ReadOnly = true;
			this.label4.AutoSize = true; this.label4.Location = new Point(200, 20); this.label4.Name = "label4";
			this.label5.AutoSize = true; this.label5.Location = new Point(270, 20); this.label5.Name = "label5";
			this.label6.AutoSize = true; this.label6.Location = new Point(200, 40); this.label6.Name = "label6";
			this.label7.AutoSize = true; this.label7.Location = new Point(270, 40); this.label7.Name = "label7";
			this.label8.AutoSize = true; this.label8.Location = new Point(200, 60); this.label8.Name = "label8";
			this.label9.AutoSize = true; this.label9.Location = new Point(270, 60); this.label9.Name = "label9";
			this.groupBox1.Text = "账户信息"; this.label1.Text = "登录密码"; this.label4.Text = "资费余量"; this.label6.Text = "账户名称"; this.label8.Text = "号机开户率";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Name = "groupBox2";
			this.label10.AutoSize = true; this.label10.Location = new Point(10, 20); this.label10.Name = "label10";
			this.label11.AutoSize = true; this.label11.Location = new Point(120, 40); this.label11.Name = "label11";
			this.label12.AutoSize = true; this.label12.Location = new Point(10, 60); this.label12.Name = "label12";
			this.label13.AutoSize = true; this.label13.Location = new Point(120, 60); this.label13.Name = "label13";
			this.label14.AutoSize = true; this.label14.Location = new Point(10, 80); this.label14.Name = "label14";
			this.label15.AutoSize = true; this.label15.Location = new Point(10, 40); this.label15.Name = "label15";
			this.label16.AutoSize = true; this.label16.Location = new Point(10, 100); this.label16.Name = "label16";
			this.label17.AutoSize = true; this.label17.Location = new Point(120, 100); this.label17.Name = "label17";
			this.label18.AutoSize = true; this.label18.Location = new Point(10, 120); this.label18.Name = "label18";
			this.label19.AutoSize = true; this.label19.Location = new Point(120, 80); this.label19.Name = "label19";
			this.label20.AutoSize = true; this.label20.Location = new Point(10, 140); this.label20.Name = "label20";
			this.label21.AutoSize = true; this.label21.Location = new Point(120, 140); this.label21.Name = "label21";
			this.groupBox2.Text = "团队与资金"; this.label15.Text = "当前余额"; this.label12.Text = "账户余额"; this.label14.Text = "积分"; this.label16.Text = "付款返点"; this.label20.Text = "业务补贴";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.label27);
			this.groupBox3.Controls.Add(this.label32);
			this.groupBox3.Controls.Add(this.label33);
			this.groupBox3.Controls.Add(this.label34);
			this.groupBox3.Controls.Add(this.label35);
			this.groupBox3.Name = "groupBox3";
			this.label22.AutoSize = true; this.label22.Location = new Point(120, 20); this.label22.Name = "label22";
			this.label23.AutoSize = true; this.label23.Location = new Point(120, 40); this.label23.Name = "label23";
			this.label24.AutoSize = true; this.label24.Location = new Point(120, 60); this.label24.Name = "label24";
			this.label25.AutoSize = true; this.label25.Location = new Point(120, 80); this.label25.Name = "label25";
			this.label26.AutoSize = true; this.label26.Location = new Point(10, 100); this.label26.Name = "label26";
			this.label27.AutoSize = true; this.label27.Location = new Point(120, 100); this.label27.Name = "label27";
			this.label32.AutoSize = true; this.label32.Location = new Point(10, 20); this.label32.Name = "label32";
			this.label33.AutoSize = true; this.label33.Location = new Point(10, 40); this.label33.Name = "label33";
			this.label34.AutoSize = true; this.label34.Location = new Point(10, 60); this.label34.Name = "label34";
			this.label35.AutoSize = true; this.label35.Location = new Point(10, 80); this.label35.Name = "label35";
			this.groupBox3.Text = "业务统计"; this.label32.Text = "员工总数"; this.label33.Text = "客户总数"; this.label34.Text = "最新公告"; this.label35.Text = "SIM卡费"; this.label26.Text = "VMP费用";
			// 
			// panel0
			// 
			this.panel0.Controls.Add(this.groupBox1);
			this.panel0.Controls.Add(this.panelHeader);
			this.panel0.Dock = DockStyle.Top;
			this.panel0.Name = "panel0";
			this.panel0.Size = new Size(500, 100);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.panel0);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label28);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(500, 25);
			this.label28.AutoSize = true; this.label28.Location = new Point(5, 5); this.label28.Name = "label28";
			this.label28.Text = "我的空间";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel2);
			this.panel4.Controls.Add(this.panel3);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Name = "panel4";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblNoticeTitle);
			this.panel5.Dock = DockStyle.Top;
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(400, 25);
			this.lblNoticeTitle.AutoSize = true; this.lblNoticeTitle.ImageAlign = ContentAlignment.MiddleLeft; this.lblNoticeTitle.Location = new Point(5, 5); this.lblNoticeTitle.Name = "lblNoticeTitle";
			this.panel5.Controls.Add(this.lnkNoticeManage);
			this.panel5.Controls.Add(this.lnkNoticeOpen);
			this.panel5.Controls.Add(this.lnkNoticeNew);
			this.lnkNoticeManage.AutoSize = true; this.lnkNoticeManage.Location = new Point(200, 5); this.lnkNoticeManage.Name = "lnkNoticeManage"; this.lnkNoticeManage.Text = "管理";
			this.lnkNoticeOpen.AutoSize = true; this.lnkNoticeOpen.Location = new Point(250, 5); this.lnkNoticeOpen.Name = "lnkNoticeOpen"; this.lnkNoticeOpen.Text = "打开";
			this.lnkNoticeNew.AutoSize = true; this.lnkNoticeNew.Location = new Point(300, 5); this.lnkNoticeNew.Name = "lnkNoticeNew"; this.lnkNoticeNew.Text = "新建";
			this.lnkNoticeManage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkNoticeManageClicked);
			this.lnkNoticeOpen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkNoticeOpenClicked);
			this.lnkNoticeNew.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkNoticeNewClicked);
			// 
			// DgvSeeNow
			// 
			this.DgvSeeNow.AllowUserToAddRows = false;
			this.DgvSeeNow.Dock = DockStyle.Fill;
			this.DgvSeeNow.Name = "DgvSeeNow";
			this.DgvSeeNow.RowTemplate.DefaultCellStyle.Font = Control.DefaultFont;
			this.DgvSeeNow.Columns.Add(new DataGridViewCheckBoxColumn());
			this.DgvSeeNow.Columns[0].HeaderText = "选择";
			this.DgvSeeNow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.DgvSeeNow);
			this.panel6.Dock = DockStyle.Fill;
			this.panel6.Name = "panel6";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel6);
			this.panel7.Controls.Add(this.panel5);
			this.panel7.Dock = DockStyle.Top;
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(400, 260);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.label29);
			this.panel8.Controls.Add(this.tb_skey);
			this.panel8.Controls.Add(this.label30);
			this.panel8.Controls.Add(this.label31);
			this.panel8.Dock = DockStyle.Top;
			this.panel8.Name = "panel8";
			this.panel8.Size = new Size(400, 30);
			this.label29.AutoSize = true; this.label29.Cursor = Cursors.Hand; this.label29.Location = new Point(5, 8); this.label29.Name = "label29";
			this.tb_skey.Location = new Point(80, 4); this.tb_skey.Name = "tb_skey"; this.tb_skey.Size = new Size(120, 21);
			this.label30.AutoSize = true; this.label30.Location = new Point(210, 8); this.label30.Name = "label30";
			this.label31.AutoSize = true; this.label31.Location = new Point(280, 8); this.label31.Name = "label31";
			this.label29.Text = "提成（点击放大）"; this.label30.Text = "工作状态";
			// 
			// DgvMyWeightCust
			// 
			this.DgvMyWeightCust.AllowUserToAddRows = false;
			this.DgvMyWeightCust.Dock = DockStyle.Fill;
			this.DgvMyWeightCust.Name = "DgvMyWeightCust";
			this.DgvMyWeightCust.RowTemplate.DefaultCellStyle.Font = Control.DefaultFont;
			this.DgvMyWeightCust.ReadOnly = true;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.DgvMyWeightCust);
			this.panel11.Dock = DockStyle.Fill;
			this.panel11.Name = "panel11";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.panel11);
			this.panel10.Dock = DockStyle.Fill;
			this.panel10.Name = "panel10";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.panel8);
			this.panel9.Controls.Add(this.panel7);
			this.panel9.Dock = DockStyle.Fill;
			this.panel9.Name = "panel9";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.BackColor = Color.Transparent;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.panel4);
			this.splitContainer1.Panel2.Controls.Add(this.panel9);
			this.splitContainer1.Size = new Size(900, 600);
			this.splitContainer1.SplitterDistance = 450;
			// 
			// UCMySpace
			// 
			this.Controls.Add(this.splitContainer1);
			this.Name = "UCMySpace";
			this.Size = new Size(900, 600);
			this.ResumeLayout(false);
		}
	}
}
