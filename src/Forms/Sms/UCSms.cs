using Com.Belvolor.Tools;
using Com.UIGadget;
using Com.XmlBll;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Microsoft.Win32;
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using GemBox.ExcelLite;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// Description of UCSms.
    /// </summary>
    public class UCSms : UserControl
    {
        public static double allPages = 0;
        private System.ComponentModel.IContainer components;
        private LinkLabel lnkKdmc;
        private Button btnExport;
        private Button btnFilter;
        private System.Windows.Forms.Timer timer;
        private Button btnDownload;
        private LinkLabel lnkDatabase;
        private LinkLabel lnkSmsWeb;
        private Label lblDate;
        private Panel panelTools;
        private MonthCalendar calendarEnd;
        private MonthCalendar calendarBegin;
        private Label lblTitle;
        private CheckBox chkCustom;
        private Panel panelCalendarBegin;
        private LinkLabel lnkDivide;
        private Panel panelTop;
        private ImageList imageList;
        private Panel panelCalendarEnd;
        private Panel panelSearch;
        private Panel panelGrid;
        private Panel panelDate;
        private TextBox txtDateBegin;
        private TextBox txtDateEnd;
        private Button btnFound;
        private Label lblBegin;
        private Label lblEnd;
        private Button btnFile;
        private GroupBox grpSms;
        private Panel panelBottom;
        private DataGridView dgvSms;
        private TreeView tvMenu;

        /// <summary>
        /// The default range runs from 7 days ago to tomorrow. Queries treat the end date as
        /// exclusive, so today is included.
        /// </summary>
        public UCSms()
        {
            InitializeComponent();
            this.lnkDivide.Visible = true;

            DateTime dtmp;
            dtmp = DateTime.Now.AddDays(-7);
            this.txtDateBegin.Text = dtmp.Date.ToString("yyyy-MM-dd");

            dtmp = DateTime.Now.AddDays(1);
            this.txtDateEnd.Text = dtmp.Date.ToString("yyyy-MM-dd");

            // Docking the calendars here fills their panels once the designer layout has been
            // built.
            this.calendarEnd.Dock = DockStyle.Fill;

            this.calendarBegin.Dock = DockStyle.Fill;

            showSmsGridView();
            foreach (DataRow category in new SysParamService().GetParamList(ParamEnum.Param_Cust).Rows)
            {
                this.tvMenu.Nodes.Add(category["PARAMNAME"].ToString());
            }
        }

        private void KdmcDialogClick(object sender, EventArgs e)
        {
            Hide();
        }

        private void KdmcShowClick(object sender, EventArgs e)
        {
            Hide();
        }

        private void SmsSendClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queries with the dates exactly as typed, the end being exclusive. An end equal to the
        /// begin returns no rows.
        /// </summary>
        private void BtnFoundClick(object sender, EventArgs e)
        {
            DateTime dateBegin = txtDateBegin.Text.ToDateTime().Date;
            DateTime dateEnd = txtDateEnd.Text.ToDateTime().Date;
            XmlParam xmlParam = new XmlParam();

            string smsSql = string.Format(@"Select FSmsTime ,FSmsMobile,FModel,FSmsUser,FSmsContent,FTel,FSmsName,FSmsNumber,FPostNum from SysSmsSend Where FSmsTime>= '{0}' And FSmsTime< '{1}' ", dateBegin, dateEnd);
            XmlElement xmlElement = xmlParam.getSelectSqlNode(smsSql);

            string SqlCommand = xmlParam.xml;
            SqlCommand = Tools.DESEncrypt(SqlCommand);
            DataManager dataManager = new DataManager();
            DataTable dt = dataManager.NewSysBllDataManager().GetTableBySqlcommand(SqlCommand, "SysSmsSend");
            // The 选择 column of the last 筛选 belongs to the old table; 筛选 adds it anew.
            if (dgvSms.Columns.Contains("FSelect"))
                dgvSms.Columns.Remove("FSelect");
            dgvSms.DataSource = dt;

            showSmsGridView();
        }

        /// <summary>
        /// Applied after each rebind. FTel, PostNum and FSmsNumber are added hidden, with width 0
        /// and not visible.
        /// </summary>
        public void showSmsGridView()
        {
            Com.Belvolor.Tools.ImageDataGridView.setDataGridViewFormat(ref dgvSms, false, 0, 12f);

            Tools.FormatGridStyle(dgvSms);//数据GRID样式
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsTime", "发送时间", "FSmsTime", "String", 200, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsMobile", "接收号码", "FSmsMobile", "String", 170, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FModel", "发送方式", "FModel", "String", 100, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsUser", "接收人", "FSmsUser", "String", 80, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsContent", "内容", "FSmsContent", "String", 150, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FTel", "发送帐号", "FTel", "String", 0, false);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsName", "用户名", "FSmsName", "String", 80, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "PostNum", "FPostNum", "FPostNum", "String", 0, false);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSmsNumber", "FSmsNumber", "FSmsNumber", "String", 0, false);
        }

        /// <summary>
        /// Once 筛选 has added FSelect, a click on a row ticks or unticks it.
        /// </summary>
        private void DgvSmsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dtSmsSend = dgvSms.DataSource as DataTable;
            if (e.RowIndex < 0 || dtSmsSend == null || !dtSmsSend.Columns.Contains("FSelect"))
            {
                return;
            }
            DataRow tDr = ((DataRowView)dgvSms.Rows[e.RowIndex].DataBoundItem).Row;
            tDr["FSelect"] = !(bool)tDr["FSelect"];
        }

        /// <summary>
        /// Adds FSelect once and sets it to false in every row, so no cell starts as DBNull. Does
        /// nothing when the grid is not bound to a DataTable.
        /// </summary>
        private void AddSelectColumn(string tableName)
        {
            DataTable dtSmsSend = dgvSms.DataSource as DataTable;
            if (dtSmsSend == null || dtSmsSend.Columns.Contains("FSelect"))
            {
                return;
            }
            dtSmsSend.Columns.Add("FSelect", typeof(bool));
            foreach (DataRow tDr in dtSmsSend.Rows)
            {
                tDr["FSelect"] = false;
            }
        }

        private void LnkKdmcLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormKdmc kdmc = new FormKdmc();
            if (dgvSms.CurrentRow != null)
            {
                kdmc.AddReceiver(dgvSms.CurrentRow.Cells["FSmsMobile"].Value.ToString());
            }
            kdmc.Show(null);
        }

        private void LnkDatabaseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgvSms.CurrentRow == null)
            {
                return;
            }
            string mobile = dgvSms.CurrentRow.Cells["FSmsMobile"].Value.ToString();
            FormDatabase database = new FormDatabase(mobile);
            database.Name = "sms.database";
            database.SetCustomerInfo(mobile);
            database.Show(null);
        }

        private void LnkSmsWebLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormSmsWeb diag = new FormSmsWeb();
            diag.ShowDialog();
        }

        protected void CheckBox1Click(object sender, EventArgs e)
        {
            FormKdmc diag = new FormKdmc();
            diag.Show(null);
        }

        /// <summary>
        /// Exports the same days as the search: the end date is exclusive.
        /// </summary>
        private void BtnExportClick(object sender, EventArgs e)
        {

            DateTime dateBegin = txtDateBegin.Text.ToDateTime().Date;
            DateTime dateEnd = txtDateEnd.Text.ToDateTime().Date;
            XmlParam xmlParam = new XmlParam();

            string smsSql = string.Format(@"Select FSmsTime ,FSmsMobile,FModel,FSmsUser,FSmsContent,FTel,FSmsName,FSmsNumber,FPostNum from SysSmsSend Where FSmsTime>= '{0}' And FSmsTime< '{1}' ", dateBegin, dateEnd);
            XmlElement xmlElement = xmlParam.getSelectSqlNode(smsSql);

            string SqlCommand = xmlParam.xml;
            SqlCommand = Tools.DESEncrypt(SqlCommand);
            DataManager dataManager = new DataManager();
            DataTable dt = dataManager.NewSysBllDataManager().GetTableBySqlcommand(SqlCommand, "SysSmsSend");

            ExcelFile excel = new ExcelFile();
            ExcelWorksheet sheet = excel.Worksheets.Add("短信导出");
            string str;

            sheet.Cells[0, 0].Value = "发送时间";
            sheet.Cells[0, 1].Value = "接收号码";
            sheet.Cells[0, 2].Value = "发送方式";
            sheet.Cells[0, 3].Value = "接收人";
            sheet.Cells[0, 4].Value = "内容";
            sheet.Cells[0, 5].Value = "发送账号";
            sheet.Cells[0, 6].Value = "用户名称";
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Writes all but the last two of the nine selected columns. The seven written
                    // match the seven headers, and FSmsNumber and FPostNum are left out. This
                    // depends on the SELECT order.
                    for (int j = 0; j < dt.Columns.Count - 2; j++)
                    {
                        str = dt.Rows[i][j].ToString();
                        sheet.Cells[i + 1, j].Value = str;
                    }
                }
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "EXCEL文件|*.xls";
            sfd.FileName = "短信导出.xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The workbook is written only when the user confirms a file name.
                excel.SaveXls(sfd.FileName);
            }
        }

        /// <summary>
        /// Adds the tick column FSelect (选择) to the records, put first.
        /// </summary>
        private void BtnFilterClick(object sender, EventArgs e)
        {
            AddSelectColumn("SysSmsSend");
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvSms, "FSelect", "选择", "FSelect", "Boolean", 40, true);
            dgvSms.Columns["FSelect"].DisplayIndex = 0;
        }

        private void BtnDownloadClick(object sender, EventArgs e)
        {
            FormKdmc download = new FormKdmc();
            download.TopMost = true;
            download.StartPosition = FormStartPosition.Manual;
            DataTable dtSmsSend = dgvSms.DataSource as DataTable;
            if (dtSmsSend != null && dtSmsSend.Columns.Contains("FSelect"))
            {
                foreach (DataRow tDr in dtSmsSend.Select("FSelect = true"))
                {
                    download.AddReceiver(tDr["FSmsMobile"].ToString());
                }
            }
            download.Show(null);
        }

        /// <summary>
        /// Mouse-up on the end calendar commits at once, so a click both hides it and runs a query.
        /// </summary>
        private void CalendarEndMouseUp(object sender, MouseEventArgs e)
        {
            CalendarEndLeave(null, null);
        }

        private void CalendarBeginMouseUp(object sender, MouseEventArgs e)
        {
            CalendarBeginClose(null, null);
        }

        private void CalendarEndDateChanged(object sender, DateRangeEventArgs e)
        {
            // The text gets the picked day plus one, so the exclusive end bound still covers the
            // picked day. Picking day D gives D+1.
            DateTime dtmp=calendarEnd.SelectionEnd.Date.AddDays(1);
            this.txtDateEnd.Text = dtmp.Date.ToString("yyyy-MM-dd");
        }

        private void CalendarEndLeave(object sender, EventArgs e)
        {
            DateTime dtmp;
            dtmp = calendarEnd.SelectionEnd.Date.AddDays(1);
            this.txtDateEnd.Text = dtmp.Date.ToString("yyyy-MM-dd");
            this.calendarEnd.Visible = false;

            BtnFoundClick(null, null);
        }

        private void CalendarBeginMouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.calendarBegin.Visible = true;
        }

        private void CalendarEndMouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.calendarEnd.Visible = true;
        }

        private void CalendarBeginDateChanged(object sender, DateRangeEventArgs e)
        {
            // The begin date is inclusive, so the picked day is used unchanged.
            DateTime dtBM = calendarBegin.SelectionStart.Date;
            this.txtDateBegin.Text = dtBM.ToString("yyyy-MM-dd");
        }

        private void CalendarBeginLeave(object sender, EventArgs e)
        {
            DateTime dtBM;

            dtBM = calendarBegin.SelectionStart.Date;
            this.txtDateBegin.Text = dtBM.ToString("yyyy-MM-dd");
            this.calendarBegin.Visible = false;

            BtnFoundClick(null, null);
        }

        private void CalendarBeginClose(object sender, EventArgs e)
        {
            DateTime dtBM;

            dtBM = calendarBegin.SelectionStart.Date;
            this.txtDateBegin.Text = dtBM.ToString("yyyy-MM-dd");
            this.calendarBegin.Visible = false;

            BtnFoundClick(null, null);
        }

        /// <summary>
        /// The control stays hidden while the modal import dialog is open and is shown again when
        /// it closes.
        /// </summary>
        private void BtnFileMouseClick(object sender, MouseEventArgs e)
        {
            Hide();
            FormSmsFile smsFile = new FormSmsFile();
            smsFile.Name = "sms.file";
            smsFile.StartPosition = FormStartPosition.Manual;
            smsFile.ShowDialog(null);
            Show();
        }

        private void DgvSmsRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                Tools.SetDataGridViewRowNum(sender, e);
            }
            catch (Exception)
            { }
        }

        private void TvMenuDoubleClick(object sender, EventArgs e)
        {
            Hide();
            FormSmsCst custom = new FormSmsCst();
            custom.Category = tvMenu.SelectedNode == null ? "" : tvMenu.SelectedNode.Text;
            // FormDivide finds this form by the name sms.cst and hands it the sample list.
            custom.Name = "sms.cst";
            custom.StartPosition = FormStartPosition.Manual;
            custom.ShowDialog(null);
            Show();
        }

        private void ShowCustomerForm(object sender, EventArgs e)
        {
            Hide();
            FormSmsCst custom = new FormSmsCst();
            custom.Name = "sms.cst";
            custom.StartPosition = FormStartPosition.Manual;
            custom.ShowDialog(null);
            Show();
        }

        private void LnkDivideLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormDivide divide = new FormDivide();
            divide.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelTop = new Panel();
            this.lblTitle = new Label();
            this.panelDate = new Panel();
            this.lblDate = new Label();
            this.lblBegin = new Label();
            this.txtDateBegin = new TextBox();
            this.lblEnd = new Label();
            this.txtDateEnd = new TextBox();
            this.btnFound = new Button();
            this.panelTools = new Panel();
            this.btnExport = new Button();
            this.btnFilter = new Button();
            this.btnDownload = new Button();
            this.btnFile = new Button();
            this.chkCustom = new CheckBox();
            this.panelSearch = new Panel();
            this.panelCalendarBegin = new Panel();
            this.calendarBegin = new MonthCalendar();
            this.panelCalendarEnd = new Panel();
            this.calendarEnd = new MonthCalendar();
            this.tvMenu = new TreeView();
            this.grpSms = new GroupBox();
            this.panelGrid = new Panel();
            this.dgvSms = new DataGridView();
            this.panelBottom = new Panel();
            this.lnkKdmc = new LinkLabel();
            this.lnkDatabase = new LinkLabel();
            this.lnkSmsWeb = new LinkLabel();
            this.lnkDivide = new LinkLabel();
            this.SuspendLayout();

            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(16, 16);
            this.timer.Interval = 1000;

            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(8, 10);
            this.lblTitle.Text = "短信记录";

            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(4, 10);
            this.lblDate.Text = "发送日期";
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new Point(64, 10);
            this.lblBegin.Text = "从";
            this.txtDateBegin.Location = new Point(84, 6);
            this.txtDateBegin.Size = new Size(90, 21);
            this.txtDateBegin.MouseDoubleClick += new MouseEventHandler(this.CalendarBeginMouseDoubleClick);
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(180, 10);
            this.lblEnd.Text = "到";
            this.txtDateEnd.Location = new Point(200, 6);
            this.txtDateEnd.Size = new Size(90, 21);
            this.txtDateEnd.MouseDoubleClick += new MouseEventHandler(this.CalendarEndMouseDoubleClick);
            this.btnFound.Location = new Point(298, 4);
            this.btnFound.Size = new Size(70, 25);
            this.btnFound.Text = "查询";
            this.btnFound.Click += new EventHandler(this.BtnFoundClick);
            this.panelDate.Location = new Point(80, 0);
            this.panelDate.Size = new Size(376, 34);
            this.panelDate.Controls.Add(this.lblDate);
            this.panelDate.Controls.Add(this.lblBegin);
            this.panelDate.Controls.Add(this.txtDateBegin);
            this.panelDate.Controls.Add(this.lblEnd);
            this.panelDate.Controls.Add(this.txtDateEnd);
            this.panelDate.Controls.Add(this.btnFound);

            this.btnExport.Location = new Point(4, 4);
            this.btnExport.Size = new Size(70, 25);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new EventHandler(this.BtnExportClick);
            this.btnFilter.Location = new Point(78, 4);
            this.btnFilter.Size = new Size(70, 25);
            this.btnFilter.Text = "筛选";
            this.btnFilter.Click += new EventHandler(this.BtnFilterClick);
            this.btnDownload.Location = new Point(152, 4);
            this.btnDownload.Size = new Size(70, 25);
            this.btnDownload.Text = "快递";
            this.btnDownload.Click += new EventHandler(this.BtnDownloadClick);
            this.btnFile.Location = new Point(226, 4);
            this.btnFile.Size = new Size(70, 25);
            this.btnFile.Text = "号码文件";
            this.btnFile.MouseClick += new MouseEventHandler(this.BtnFileMouseClick);
            this.chkCustom.AutoSize = true;
            this.chkCustom.Location = new Point(304, 8);
            this.chkCustom.Text = "自定义";
            this.chkCustom.Click += new EventHandler(this.CheckBox1Click);
            this.panelTools.Dock = DockStyle.Right;
            this.panelTools.Width = 380;
            this.panelTools.Controls.Add(this.btnExport);
            this.panelTools.Controls.Add(this.btnFilter);
            this.panelTools.Controls.Add(this.btnDownload);
            this.panelTools.Controls.Add(this.btnFile);
            this.panelTools.Controls.Add(this.chkCustom);

            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 34;
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.panelDate);
            this.panelTop.Controls.Add(this.panelTools);

            this.calendarBegin.DateChanged += new DateRangeEventHandler(this.CalendarBeginDateChanged);
            this.calendarBegin.MouseUp += new MouseEventHandler(this.CalendarBeginMouseUp);
            this.calendarBegin.Leave += new EventHandler(this.CalendarBeginLeave);
            this.panelCalendarBegin.Dock = DockStyle.Top;
            this.panelCalendarBegin.Height = 170;
            this.panelCalendarBegin.Controls.Add(this.calendarBegin);
            this.calendarEnd.DateChanged += new DateRangeEventHandler(this.CalendarEndDateChanged);
            this.calendarEnd.MouseUp += new MouseEventHandler(this.CalendarEndMouseUp);
            this.calendarEnd.Leave += new EventHandler(this.CalendarEndLeave);
            this.panelCalendarEnd.Dock = DockStyle.Top;
            this.panelCalendarEnd.Height = 170;
            this.panelCalendarEnd.Controls.Add(this.calendarEnd);
            this.tvMenu.Dock = DockStyle.Fill;
            this.tvMenu.ImageList = this.imageList;
            this.tvMenu.DoubleClick += new EventHandler(this.TvMenuDoubleClick);
            this.panelSearch.Dock = DockStyle.Left;
            this.panelSearch.Width = 230;
            this.panelSearch.Controls.Add(this.tvMenu);
            this.panelSearch.Controls.Add(this.panelCalendarEnd);
            this.panelSearch.Controls.Add(this.panelCalendarBegin);

            this.dgvSms.Dock = DockStyle.Fill;
            this.dgvSms.AllowUserToAddRows = false;
            this.dgvSms.ReadOnly = true;
            this.dgvSms.CellClick += new DataGridViewCellEventHandler(this.DgvSmsCellClick);
            this.dgvSms.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvSmsRowPostPaint);
            this.panelGrid.Dock = DockStyle.Fill;
            this.panelGrid.Controls.Add(this.dgvSms);

            this.lnkKdmc.AutoSize = true;
            this.lnkKdmc.Location = new Point(8, 8);
            this.lnkKdmc.Text = "快递面单";
            this.lnkKdmc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkKdmcLinkClicked);
            this.lnkDatabase.AutoSize = true;
            this.lnkDatabase.Location = new Point(90, 8);
            this.lnkDatabase.Text = "客户资料";
            this.lnkDatabase.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkDatabaseLinkClicked);
            this.lnkSmsWeb.AutoSize = true;
            this.lnkSmsWeb.Location = new Point(172, 8);
            this.lnkSmsWeb.Text = "网页短信";
            this.lnkSmsWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkSmsWebLinkClicked);
            this.lnkDivide.AutoSize = true;
            this.lnkDivide.Location = new Point(254, 8);
            this.lnkDivide.Text = "客户分配";
            this.lnkDivide.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkDivideLinkClicked);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Height = 30;
            this.panelBottom.Controls.Add(this.lnkKdmc);
            this.panelBottom.Controls.Add(this.lnkDatabase);
            this.panelBottom.Controls.Add(this.lnkSmsWeb);
            this.panelBottom.Controls.Add(this.lnkDivide);

            this.grpSms.Dock = DockStyle.Fill;
            this.grpSms.Text = "发送记录";
            this.grpSms.Controls.Add(this.panelGrid);
            this.grpSms.Controls.Add(this.panelBottom);

            this.Controls.Add(this.grpSms);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.panelTop);
            this.Name = "UCSms";
            this.Size = new Size(960, 600);
            this.ResumeLayout(false);
        }
    }
}
