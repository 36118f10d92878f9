/*
 * Lets the user pick SMS recipients from a customer grid and from a selection view with a category
 * tree, date calendars and filter controls. The grid is paged through the static
 * ServerPC.PageIndex and allPages. The handlers swap which panels sit inside
 * panelSelectClientOther: Button1Click shows the tree and filter view, DoUrlClick shows the link
 * strip over the customer grid, and doDblClick does the same for batch addresses. The page links
 * change the index, empty the grid's table and reload through tree_bind(false) and doPagesControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GemBox;
using GemBox.Spreadsheet;

using Com.tools;
using Com.APP.WorkPlan;
using ServerPC=Com.ServerPC2013;
using Com.xVir.XUtility;
using Com.AreaClient;
using Com.CMSPAdmin;
using Com.Util;
using Interface_2013;
using Com.DataScript;
using Com.App.Patch;

namespace Com.TELMEBEX.Forms.Sms
{
	/// <summary>
	/// UC of UCSms.
	/// </summary>
	public partial class UCSms : UserControl
	{
       
         /// <summary>
         /// Owns the timer and the image list, so Dispose releases them with the control.
         /// </summary>
         private IContainer components;
		 private LinkLabel EditAddress;
		 private Button SendSmsButton;
		 private Button ResetSelectClientGridviewButton;
		 /// <summary>
		 /// InitializeComponent enables this timer with a 50 ms interval, so TimerUpdateLogTick
		 /// runs about twenty times a second from construction on.
		 /// </summary>
		 private Timer timerUpdateLog;
		 private Button NewAddSmsButton;
		 private LinkLabel ShowOnePage;
		 private LinkLabel ShowNextPage;
		 private Label Pagelabel;
		 private Panel panelSelect;
		 private MonthCalendar monthCalEndTime;
		 private MonthCalendar monthCalBeginTime;
		 private Label label2;
		 private CheckBox SelectLastContactClient;
		 private Panel panel1;
		 private LinkLabel linkShowNoticClient;
		 private Panel panel_CheckClient_Other_Select;
		 private ImageList imageFlush;
		 private Panel panelUrl;
		 private Panel panelSelectClientOther;
		 private Panel panelChildSelect;
		 private Panel panelControl;
		 private TextBox textBoxClassID;
		 private TextBox textBoxService_Tel;
		 private Button buttonClassIDSelect;
		 private Label label3;
		 private Label label4;
		 private Button buttonNewTmp;
		 private GroupBox groupBox1;
	        
		 private Panel panelCheckClient;
		 private DataGridView dataGridViewClient;
		 private TreeView selectTreeView;
		 /// <summary>
		 /// Static, so every UCSms shares it; at 1.0, a page index of 1 already counts as the last
		 /// page.
		 /// </summary>
		 public static double allPages = 1.0;//总页数



        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit Dispose, not from a finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region Windows Forms Designer generated code
        /// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSms));
            this.NewAddSmsButton = new System.Windows.Forms.Button();
            this.panelCheckClient = new System.Windows.Forms.Panel();
            this.Pagelabel = new System.Windows.Forms.Label();
            this.ShowOnePage = new System.Windows.Forms.LinkLabel();
            this.ShowNextPage = new System.Windows.Forms.LinkLabel();
            this.dataGridViewClient = new System.Windows.Forms.DataGridView();
            this.timerUpdateLog = new System.Windows.Forms.Timer(this.components);
            this.EditAddress = new System.Windows.Forms.LinkLabel();
            this.SendSmsButton = new System.Windows.Forms.Button();
            this.ResetSelectClientGridviewButton = new System.Windows.Forms.Button();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxService_Tel = new System.Windows.Forms.TextBox();
            this.textBoxClassID = new System.Windows.Forms.TextBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.buttonClassIDSelect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.monthCalEndTime = new System.Windows.Forms.MonthCalendar();
            this.monthCalBeginTime = new System.Windows.Forms.MonthCalendar();
            this.SelectLastContactClient = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkShowNoticClient = new System.Windows.Forms.LinkLabel();
            this.panel_CheckClient_Other_Select = new System.Windows.Forms.Panel();
            this.imageFlush = new System.Windows.Forms.ImageList(this.components);
            this.panelUrl = new System.Windows.Forms.Panel();
            this.panelSelectClientOther = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panelChildSelect = new System.Windows.Forms.Panel();
            this.selectTreeView = new System.Windows.Forms.TreeView();
            this.buttonNewTmp = new System.Windows.Forms.Button();
            this.panelControl.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.panelCheckClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewClient)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel_CheckClient_Other_Select.SuspendLayout();
            this.panelUrl.SuspendLayout();
            this.panelSelectClientOther.SuspendLayout();
            this.panelChildSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewAddSmsButton
            // 
            this.NewAddSmsButton.Location = new System.Drawing.Point(1, 6);
            this.NewAddSmsButton.Name = "NewAddSmsButton";
            this.NewAddSmsButton.Size = new System.Drawing.Size(52, 24);
            this.NewAddSmsButton.TabIndex = 0;
            this.NewAddSmsButton.Text = "新增";
            this.NewAddSmsButton.UseVisualStyleBackColor = true;
            this.NewAddSmsButton.Click += new System.EventHandler(this.NewAddSmsButtonClick);
            // 
            // panelCheckClient
            // 
            this.panelCheckClient.AutoScroll = true;
            this.panelCheckClient.Controls.Add(this.Pagelabel);
            this.panelCheckClient.Controls.Add(this.ShowOnePage);
            this.panelCheckClient.Controls.Add(this.ShowNextPage);
            this.panelCheckClient.Controls.Add(this.dataGridViewClient);
            this.panelCheckClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCheckClient.Location = new System.Drawing.Point(0, 0);
            this.panelCheckClient.Name = "panelCheckClient";
            this.panelCheckClient.Size = new System.Drawing.Size(693, 590);
            this.panelCheckClient.TabIndex = 2;
            // 
            // Pagelabel
            // 
            this.Pagelabel.AutoSize = true;
            this.Pagelabel.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Pagelabel.ForeColor = System.Drawing.Color.Red;
            this.Pagelabel.Location = new System.Drawing.Point(598, 570);
            this.Pagelabel.Name = "Pagelabel";
            this.Pagelabel.Size = new System.Drawing.Size(0, 14);
            this.Pagelabel.TabIndex = 16;
            // 
            // ShowOnePage
            // 
            this.ShowOnePage.AutoSize = true;
            this.ShowOnePage.Location = new System.Drawing.Point(351, 567);
            this.ShowOnePage.Name = "ShowOnePage";
            this.ShowOnePage.Size = new System.Drawing.Size(53, 17);
            this.ShowOnePage.TabIndex = 15;
            this.ShowOnePage.TabStop = true;
            this.ShowOnePage.Text = "上一页";
            this.ShowOnePage.Visible = false;
            this.ShowOnePage.Click += new System.EventHandler(this.LinkLabel1Click);
            // 
            // ShowNextPage
            // 
            this.ShowNextPage.AutoSize = true;
            this.ShowNextPage.Location = new System.Drawing.Point(419, 567);
            this.ShowNextPage.Name = "ShowNextPage";
            this.ShowNextPage.Size = new System.Drawing.Size(53, 17);
            this.ShowNextPage.TabIndex = 14;
            this.ShowNextPage.TabStop = true;
            this.ShowNextPage.Text = "下一页";
            this.ShowNextPage.Visible = false;
            this.ShowNextPage.Click += new System.EventHandler(this.LinkLabel2Click);
            // 
            // dataGridViewClient
            // 
            this.dataGridViewClient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewClient.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewClient.Name = "dataGridViewClient";
            this.dataGridViewClient.RowTemplate.Height = 23;
            this.dataGridViewClient.Size = new System.Drawing.Size(671, 559);
            this.dataGridViewClient.TabIndex = 1;
            this.dataGridViewClient.SelectionChanged += new System.EventHandler(this.DataGridViewClientSelectionChanged);
            this.dataGridViewClient.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DoOnShowCustomerInfo);
            this.dataGridViewClient.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DGVServicePlanRowPostPaint);
            // 
            // timerUpdateLog
            // 
            this.timerUpdateLog.Enabled = true;
            this.timerUpdateLog.Interval = 50;
            this.timerUpdateLog.Tick += new System.EventHandler(this.TimerUpdateLogTick);
            // 
            // EditAddress
            // 
            this.EditAddress.Location = new System.Drawing.Point(312, 10);
            this.EditAddress.Name = "EditAddress";
            this.EditAddress.Size = new System.Drawing.Size(84, 16);
            this.EditAddress.TabIndex = 4;
            this.EditAddress.TabStop = true;
            this.EditAddress.Text = "编辑群发地址";
            this.EditAddress.Visible = false;
            this.EditAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.doDblClick);
            // 
            // SendSmsButton
            // 
            this.SendSmsButton.Location = new System.Drawing.Point(132, 3);
            this.SendSmsButton.Name = "SendSmsButton";
            this.SendSmsButton.Size = new System.Drawing.Size(67, 24);
            this.SendSmsButton.TabIndex = 0;
            this.SendSmsButton.Text = "发送";
            this.SendSmsButton.UseVisualStyleBackColor = true;
            this.SendSmsButton.Click += new System.EventHandler(this.SendSmsButtonClick);
            // 
            // ResetSelectClientGridviewButton
            // 
            this.ResetSelectClientGridviewButton.Location = new System.Drawing.Point(460, 6);
            this.ResetSelectClientGridviewButton.Name = "ResetSelectClientGridviewButton";
            this.ResetSelectClientGridviewButton.Size = new System.Drawing.Size(63, 24);
            this.ResetSelectClientGridviewButton.TabIndex = 7;
            this.ResetSelectClientGridviewButton.Text = "重置";
            this.ResetSelectClientGridviewButton.UseVisualStyleBackColor = true;
            this.ResetSelectClientGridviewButton.Click += new System.EventHandler(this.OnCService);
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.label3);
            this.panelSelect.Controls.Add(this.textBoxService_Tel);
            this.panelSelect.Controls.Add(this.textBoxClassID);
            this.panelSelect.Controls.Add(this.panelControl);
            this.panelSelect.Controls.Add(this.buttonClassIDSelect);
            this.panelSelect.Controls.Add(this.label2);
            this.panelSelect.Controls.Add(this.monthCalEndTime);
            this.panelSelect.Controls.Add(this.monthCalBeginTime);
            this.panelSelect.Controls.Add(this.SelectLastContactClient);
            this.panelSelect.Controls.Add(this.panel1);
            this.panelSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelect.Location = new System.Drawing.Point(0, 0);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(693, 590);
            this.panelSelect.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(352, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 32;
            this.label3.Text = "多少天内";
            // 
            // textBoxService_Tel
            // 
            this.textBoxService_Tel.Location = new System.Drawing.Point(9, 58);
            this.textBoxService_Tel.Name = "textBoxService_Tel";
            this.textBoxService_Tel.ReadOnly = true;
            this.textBoxService_Tel.Size = new System.Drawing.Size(174, 23);
            this.textBoxService_Tel.TabIndex = 30;
            // 
            // textBoxClassID
            // 
            this.textBoxClassID.Location = new System.Drawing.Point(336, 24);
            this.textBoxClassID.Name = "textBoxClassID";
            this.textBoxClassID.Size = new System.Drawing.Size(217, 23);
            this.textBoxClassID.TabIndex = 29;
            this.textBoxClassID.TextChanged += new System.EventHandler(this.TextBoxClassIDTextChanged);
            // 
            // panelControl
            // 
            this.panelControl.AutoScroll = true;
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControl.Controls.Add(this.SendSmsButton);
            this.panelControl.Controls.Add(this.ResetSelectClientGridviewButton);
            this.panelControl.Controls.Add(this.NewAddSmsButton);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 118);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(693, 472);
            this.panelControl.TabIndex = 30;
            // 
            // buttonClassIDSelect
            // 
            this.buttonClassIDSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClassIDSelect.Image = SMS.Properties.Resources.select;
            this.buttonClassIDSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClassIDSelect.Location = new System.Drawing.Point(554, 22);
            this.buttonClassIDSelect.Name = "buttonClassIDSelect";
            this.buttonClassIDSelect.Size = new System.Drawing.Size(29, 30);
            this.buttonClassIDSelect.TabIndex = 28;
            this.buttonClassIDSelect.UseVisualStyleBackColor = true;
            this.buttonClassIDSelect.Click += new System.EventHandler(this.btn_BoxClassIDClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "可以双击日历进行时间选择";
            // 
            // monthCalEndTime
            // 
            this.monthCalEndTime.Location = new System.Drawing.Point(336, 56);
            this.monthCalEndTime.MaxSelectionCount = 1;
            this.monthCalEndTime.Name = "monthCalEndTime";
            this.monthCalEndTime.TabIndex = 7;
            this.monthCalEndTime.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.SelectConditionChanged);
            // 
            // monthCalBeginTime
            // 
            this.monthCalBeginTime.Location = new System.Drawing.Point(22, 114);
            this.monthCalBeginTime.MaxSelectionCount = 1;
            this.monthCalBeginTime.Name = "monthCalBeginTime";
            this.monthCalBeginTime.TabIndex = 0;
            this.monthCalBeginTime.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.SelectConditionChanged);
            // 
            // SelectLastContactClient
            // 
            this.SelectLastContactClient.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SelectLastContactClient.Location = new System.Drawing.Point(623, 89);
            this.SelectLastContactClient.Name = "SelectLastContactClient";
            this.SelectLastContactClient.Size = new System.Drawing.Size(67, 18);
            this.SelectLastContactClient.TabIndex = 6;
            this.SelectLastContactClient.Text = "筛选";
            this.SelectLastContactClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectLastContactClient.UseVisualStyleBackColor = true;
            this.SelectLastContactClient.CheckedChanged += new System.EventHandler(this.SelectConditionChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkShowNoticClient);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 118);
            this.panel1.TabIndex = 29;
            // 
            // linkShowNoticClient
            // 
            this.linkShowNoticClient.BackColor = System.Drawing.Color.White;
            this.linkShowNoticClient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linkShowNoticClient.LinkArea = new System.Windows.Forms.LinkArea(0, 13);
            this.linkShowNoticClient.Location = new System.Drawing.Point(3, 5);
            this.linkShowNoticClient.Name = "linkShowNoticClient";
            this.linkShowNoticClient.Size = new System.Drawing.Size(682, 103);
            this.linkShowNoticClient.TabIndex = 20;
            this.linkShowNoticClient.TabStop = true;
            this.linkShowNoticClient.Text = "点击群发设置:";
            this.linkShowNoticClient.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DoUrlClick);
            // 
            // panel_CheckClient_Other_Select
            // 
            this.panel_CheckClient_Other_Select.Controls.Add(this.panelCheckClient);
            this.panel_CheckClient_Other_Select.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_CheckClient_Other_Select.Location = new System.Drawing.Point(60, 0);
            this.panel_CheckClient_Other_Select.Name = "panel_CheckClient_Other_Select";
            this.panel_CheckClient_Other_Select.Size = new System.Drawing.Size(693, 590);
            this.panel_CheckClient_Other_Select.TabIndex = 11;
            // 
            // imageFlush
            // 
            this.imageFlush.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageFlush.ImageStream")));
            this.imageFlush.TransparentColor = System.Drawing.Color.Transparent;
            this.imageFlush.Images.SetKeyName(0, "refresh(K_H_CRM).bmp");
            // 
            // panelUrl
            // 
            this.panelUrl.Controls.Add(this.EditAddress);
            this.panelUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUrl.Location = new System.Drawing.Point(0, 0);
            this.panelUrl.Name = "panelUrl";
            this.panelUrl.Size = new System.Drawing.Size(693, 30);
            this.panelUrl.TabIndex = 12;
            // 
            // panelSelectClientOther
            // 
            this.panelSelectClientOther.Controls.Add(this.panel_CheckClient_Other_Select);
            this.panelSelectClientOther.Controls.Add(this.panelChildSelect);
            this.panelSelectClientOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectClientOther.Location = new System.Drawing.Point(0, 30);
            this.panelSelectClientOther.Name = "panelSelectClientOther";
            this.panelSelectClientOther.Size = new System.Drawing.Size(753, 590);
            this.panelSelectClientOther.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(363, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 14);
            this.label4.TabIndex = 20;
            // 
            // panelChildSelect
            // 
            this.panelChildSelect.Controls.Add(this.selectTreeView);
            this.panelChildSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelChildSelect.Location = new System.Drawing.Point(0, 0);
            this.panelChildSelect.Name = "panelChildSelect";
            this.panelChildSelect.Size = new System.Drawing.Size(60, 590);
            this.panelChildSelect.TabIndex = 13;
            // 
            // selectTreeView
            // 
            this.selectTreeView.Dock = System.Windows.Forms.DockStyle.Right;
            this.selectTreeView.Location = new System.Drawing.Point(3, 0);
            this.selectTreeView.Name = "selectTreeView";
            this.selectTreeView.Size = new System.Drawing.Size(57, 590);
            this.selectTreeView.TabIndex = 0;
            // 
            // buttonNewTmp
            // 
            this.buttonNewTmp.Location = new System.Drawing.Point(387, 10);
            this.buttonNewTmp.Name = "buttonNewTmp";
            this.buttonNewTmp.Size = new System.Drawing.Size(121, 22);
            this.buttonNewTmp.TabIndex = 9;
            this.buttonNewTmp.Text = "生成图文代码";
            this.buttonNewTmp.UseVisualStyleBackColor = true;
            this.buttonNewTmp.Visible = false;
            this.buttonNewTmp.Click += new System.EventHandler(this.ButtonNewTmpClick);
            // 
            // UCSms
            // 
            this.Controls.Add(this.panelSelectClientOther);
            this.Controls.Add(this.panelUrl);
            this.Size = new System.Drawing.Size(753, 620);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelSelect.ResumeLayout(false);
            this.panelSelect.PerformLayout();
            this.panelCheckClient.ResumeLayout(false);
            this.panelCheckClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewClient)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel_CheckClient_Other_Select.ResumeLayout(false);
            this.panelUrl.ResumeLayout(false);
            this.panelUrl.PerformLayout();
            this.panelSelectClientOther.ResumeLayout(false);
            this.panelChildSelect.ResumeLayout(false);
            this.ResumeLayout(false);
		}

        #endregion

		public UCSms()
		{
			InitializeComponent();
		}

        #region 页面初始化
        
        /// <summary>
        /// 上一页 shows the next link again and then steps back one page. On page 1 it hides itself
        /// and reloads nothing. The grid's DataSource must be a DataTable for the Clear call.
        /// </summary>
        void LinkLabel1Click(object sender, EventArgs e)
		{
			this.ShowNextPage.Visible=true;
			if(ServerPC.PageIndex>1){
				ServerPC.PageIndex--;
			}else{
				ShowOnePage.Visible=false;
				return;
			}
			((DataTable)this.dataGridViewClient.DataSource).Clear();
			tree_bind(false);
			doPagesControl();			
		}
		
		/// <summary>
		/// Same steps as LinkLabel1Click.
		/// </summary>
		void BtnChkCsmLevelClick(object sender, EventArgs e)
		{
			this.ShowNextPage.Visible=true;
			if(ServerPC.PageIndex>1){
				ServerPC.PageIndex--;
			}else{
				this.ShowOnePage.Visible=false;
				return;
			}
			((DataTable)this.dataGridViewClient.DataSource).Clear();
			tree_bind(false);
			doPagesControl();	
		}
		void LinkLabel2Click(object sender, EventArgs e)
		{
			this.ShowOnePage.Visible=true;
			// PageIndex is compared with the double allPages; on page 3 of 3.0, for example, 下一页
			// hides and the grid stays as it is.
			if(ServerPC.PageIndex<allPages){
				ServerPC.PageIndex++;
			}else{
				this.ShowNextPage.Visible=false;
				return;
			}
			((DataTable)this.dataGridViewClient.DataSource).Clear();
			tree_bind(false);
			
			doPagesControl();
		}
		/// <summary>
		/// Same steps as LinkLabel2Click.
		/// </summary>
		void BtnChkCsmBrandClick(object sender, EventArgs e)
		{
			this.ShowOnePage.Visible=true;
			if(ServerPC.PageIndex<allPages){
				ServerPC.PageIndex++;
			}else{
				this.ShowNextPage.Visible=false;
				return;
			}
			((DataTable)this.dataGridViewClient.DataSource).Clear();
			tree_bind(false);
			
			doPagesControl();
		}
		
		public void showSmsGridView(){
			// The paging handlers later cast DataSource to DataTable, so ShowCreateData has to
			// return one.
			ShowSms ShowSmsData=new ShowSms("", BusinessCode.Instance.csmSelect);
			 dataGridViewClient.DataSource=ShowSmsData.ShowCreateData();
			 this.dataGridViewClient.Visible=true;	
			 // Sizes the grid to the whole control, not to its parent panel.
			 dataGridViewClient.Size = new Size(this.Width,this.Height);
		}
		
		void DoOnShowCustomerInfo(object sender, DataGridViewCellEventArgs e)
		{
		}
		
		#endregion
		
		#region 操作方法区
		
		void Button1Click(object sender, EventArgs e)
		{
			this.panelChildSelect.Show();
		
			// Clearing detaches whatever view was shown before the tree panel and the selection
			// panel are put back.
			this.panelSelectClientOther.Controls.Clear();
			this.panelSelectClientOther.Controls.Add(this.panelChildSelect);
		
			this.panelSelectClientOther.Controls.Add(this.panelSelect);

			this.panelUrl.Hide();
			this.panelControl.Show();
			this.panelSelect.Show();
			
			//树的绑定
			DataSetFlybirdSales dataFlybirdSales = new DataSetFlybirdSales();
			TreeViewEntity GetTreeEntity = dataFlybirdSales.dataTreeViewGetData("CSM",AllClass.Instance.user_Workgroup_ID,(string) AllClass.Instance.get_XmlInforValue("TreeCustomerClass") ,(string) AllClass.Instance.get_XmlInforValue("CustomClassDefault") );
			// Without tree data, the tree gets a single 客户分类 root node with an empty Tag.
			if(GetTreeEntity!=null)
			{
				this.selectTreeView.Nodes.Clear();
				this.selectTreeView.Nodes.Add(createTreeNode(GetTreeEntity));
				this.selectTreeView.Nodes[0].Expand();		
			}
			else{
				selectTreeView.Nodes.Clear();
				TreeNode tempTreeNode = new TreeNode();
				tempTreeNode.Text="客户分类";
				tempTreeNode.Tag="";
				selectTreeView.Nodes.Add(tempTreeNode);
				this.selectTreeView.Nodes[0].Expand();
			}
					
			doTreeViewNodeEven();
		}

		void DoUrlClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.panelUrl.Hide();
			this.panelControl.Hide();
			this.panelChildSelect.Hide();
			this.panelSelect.Hide();
			this.panelSelectClientOther.Controls.Clear();
			this.panelSelectClientOther.Controls.Add(this.panelUrl);
			
			this.panelCheckClient.Size = new System.Drawing.Size(753, this.Height);
			// Adding panelCheckClient to this container takes it out of
			// panel_CheckClient_Other_Select, its designer parent.
			this.panelSelectClientOther.Controls.Add(this.panelCheckClient);
		
			// EditAddress becomes visible here so the user can go on to doDblClick.
			this.EditAddress.Visible = true;
			this.panelUrl.Show();
			this.panelCheckClient.Location = new System.Drawing.Point(0,this.panelUrl.Height);
		}
		
		void TextBoxClassIDTextChanged(object sender, EventArgs e)
		{
			// Runs on every change, typed or set from code, so setClassID sees each keystroke.
			this.setClassID();
		}
		
		#endregion

        #region 双击显示群发地址 
        void doDblClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Acts only when m_selectSendAddress is 1. It then rebuilds the view as DoUrlClick
			// does and hides EditAddress again. With batch selection enabled, it also runs
			// addSelect between adding the link strip and the grid, and passes a notice text to
			// ShowSms.GetUrlString.
			if(m_selectSendAddress == 1)
			{
			this.panelUrl.Hide();
			this.panelControl.Hide();
			this.panelSelect.Hide();
			this.panelChildSelect.Hide();
			this.panelSelectClientOther.Controls.Clear();
			
			
			this.panelCheckClient.Size = new System.Drawing.Size(753, this.Height); 

			this.panelSelectClientOther.Controls.Add(this.panelUrl);
			
			if(BusinessCode.Instance.m_nEnabledBatchSelectCustomer==1)addSelect();
			
			
			this.panelSelectClientOther.Controls.Add(this.panelCheckClient);
			
			this.EditAddress.Visible = false;
			if(BusinessCode.Instance.m_nEnabledBatchSelectCustomer==1)
			{
				string recordSql;
				recordSql = "注意：      数据备份的取值范围只能是从2001年到当前日期！"+ "\r\n";
				ShowSms showSms = new ShowSms();
				showSms.GetUrlString(recordSql);
			}
			}
		}
		
		void btn_BoxClassIDClick(object sender, EventArgs e)
		{
			//选择内容群发类别
			if(BusinessCode.Instance.m_nEnabledBatchSelectCustomer==1)
			{
			// Setting Text raises TextChanged, so the chosen class also reaches setClassID through
			// TextBoxClassIDTextChanged.
			this.textBoxClassID.Text =  MText.selectClassMessage(AllClass.Instance.user_Workgroup_ID);
			}
		}
		#endregion
	}

}
