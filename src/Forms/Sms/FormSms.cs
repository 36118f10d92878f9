using Com.TELMEBEX.Forms.SysParam;
using Com.Belvolor.Tools;
using Com.UIGadget;
using Com.XmlBll;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using Com.Service.Sms;
using Com.SmsEntity;
using Com.SmsGatewayBLL;
using System.Text.RegularExpressions;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// Description of FormSms.
    /// </summary>
    public partial class FormSms : Form
    {
        /// <summary>
        /// Sent and failed numbers of the last send, shown when it ends.
        /// </summary>
        private int numDoSuccess = 0;
        private int numDoFail = 0;
        /// <summary>
        /// Static, so it is shared by every FormSms. A value of 1 routes sends through the gateway
        /// XML; any other value sends number by number through SmsApp.
        /// </summary>
        public static int regflag = 0;
        /// <summary>
        /// Static drop point filled by FormSmsFile when numbers are imported.
        /// </summary>
        public static string sMobileList;
        public string SmsCont;
        private System.ComponentModel.IContainer components;
        private Label lblSmsName;
        private ToolTip toolTip;
        private LinkLabel BtnSelect2;
        private CheckBox chkSelect;
        private Button btnClear;
        private Label lblReceiveCount;
        private TextBox TboxSmsName;
        private Button BtnMultiSubmit;
        private Button btnCancel;
        private ImageList imageList;
        private Panel panelHistory;
        private DataGridView dgvMyCustomer;
        private Label lblContentCount;
        private TreeView tvCustomer;
        private Label lblReceive;
        private GroupBox grpSend;
        private Button btnSmsset;
        private Label lblMsg;
        private Label lblSearch;
        private Label lblContent;
        private TextBox TxtReceiveMobileMulti;
        private TextBox txtSmsContent;
        private Button btnMobileFile;
        private Button btnSearch;
        private Button btnClose;
        private GroupBox grpCustomer;
        private GroupBox grpHistory;

        public FormSms()
        {
            InitializeComponent();

            // Clearing in the constructor fills the sender with the current user and keeps Send
            // disabled until content is typed.
            BtnClearClick(null, null);
            this.Text = Global.GetFormText(this.Name, this.Text);
            IformGo.GetFormLanguage(this);
        }

        protected void FormSmsLoad(object sender, EventArgs e)
        {
            
            SetHistoryStyle();
            BindTreeView();
            this.tvCustomer.AfterSelect +=new TreeViewEventHandler(TvCustomerAfterSelect);
            this.tvCustomer.AfterCheck += new TreeViewEventHandler(TvCustomerAfterCheck);
        }

        private void SetHistoryStyle()
        {
            Com.Belvolor.Tools.ImageDataGridView.setDataGridViewFormat(ref dgvMyCustomer, false, 0, 12f);

            Tools.FormatGridStyle(dgvMyCustomer);//数据GRID样式
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsTime", "发送时间", "FSmsTime", "String", 150, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsMobile", "接收号码", "FSmsMobile", "String", 150, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FModel", "发送方式", "FModel", "String", 100, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsUser", "接收人", "FSmsUser", "String", 100, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsContent", "内容", "FSmsContent", "String", 150, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FTel", "发送帐号", "FTel", "String", 100, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsName", "用户名", "FSmsName", "String", 80, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "PostNum", "FPostNum", "FPostNum", "String", 10, true);
            Com.Belvolor.Tools.ImageDataGridView.addDataGridViewColumn(dgvMyCustomer, "FSmsNumber", "FSmsNumber", "FSmsNumber", "String", 0, false);
        }

        private void SendSmsXml(string xmlString)
        {
            
        }

        protected void BtnClearClick(object sender, EventArgs e)
        {
            TboxSmsName.Text = UserVar.UserName;
            TxtReceiveMobileMulti.Text = "";
            txtSmsContent.Text = "";
            BtnMultiSubmit.Enabled = false;
        }

        /// <summary>
        /// Send is disabled while this runs and re-enabled at the end on every path (an error in
        /// the checks shows in lblMsg). The &amp;&amp; chain short-circuits, so answering No skips
        /// the validation and blacklist prompts.
        /// </summary>
        protected void BtnMultiSubmitClick(object sender, EventArgs e)
        {
            BtnMultiSubmit.Enabled = false;
            bool checkedOk = false;
            try
            {
                checkedOk = MessageBox.Show("确定发送群发短信吗？", "短信发送", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes && ValidateInput() && CheckBlackList(txtSmsContent.Text);
            }
            catch (Exception ex)
            {
                lblMsg.Text = "短信发送错误：" + ex.Message;
            }
            if (checkedOk)
            {
                dgvMyCustomer.DataSource = null;
                dgvMyCustomer.Rows.Clear();
                btnCancel.Focus();
                do
                {
                    try
                    {
                        string mobileStrings = Tools.ReplaceMobile(TxtReceiveMobileMulti.Text);

                        int numTotal = mobileStrings.Split(',').Length;
                        lblReceiveCount.Text = numTotal.ToStr();

                        // Above the limit, OK cuts the list down through GetMobileStrings and
                        // Cancel abandons the whole send.
                        if (numTotal > UserVar.SmsNumberLimit)
                        {
                            DialogResult dResult = MessageBox.Show("接收号码过多，确定不再分组或限制为" + UserVar.SmsNumberLimit.ToStr() + "号码", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (dResult == DialogResult.OK)
                            {
                                mobileStrings = UtilityTool.GetMobileStrings(mobileStrings, UserVar.SmsNumberLimit);
                            }
                            else
                            {
                                break;
                            }
                        }
                        
                        RegContent loadContent = new RegContent("");

                        // Gateway path: one record carries every number. It goes to a background
                        // STA thread, and setting DialogResult closes the form when it was shown
                        // modally.
                        if (regflag == 1)
                        {
                            XmlParam xmlParam = new XmlParam();
                            System.Xml.XmlElement elemAttr = xmlParam.AddNodeToTop("Attribute");
                            XmlSmsGatewayBLL crGate = new XmlSmsGatewayBLL(UserVar.XmlGateway, UserVar.ConnectionStr, UserVar.DataBaseType);

                            lblMsg.Text = "业务系统中短信发送已启动！";
                            SmsSendEntity sendEntity = new SmsSendEntity();
                            sendEntity.FAutoID = "SysSmsSend";
                            sendEntity.FSmsUserName = TboxSmsName.Text.Trim();
                            sendEntity.FSmsTime = Global.GetTimeStamp;
                            sendEntity.FSmsNumber = "admin";
                            sendEntity.FTel = UserVar.LinkMobile2;
                            sendEntity.FSmsMobile = mobileStrings.Trim();
                            sendEntity.FSmsContent = loadContent.ExistStr(this.txtSmsContent.Text);

                            sendEntity.FEnterpriseId = UserVar.GetSmsParam("FEnterpriseId");
                            sendEntity.FEnterpriseName = UserVar.GetSmsParam("FEnterpriseName");
                            // The gateway password goes into the entity encrypted by
                            // Tools.GetDesEncrypt, not as plain text.
                            sendEntity.FPassword = Tools.GetDesEncrypt(UserVar.GetSmsParam("FPassword"));
                            sendEntity.FPostNum = "3";
                            sendEntity.FModel = "群发";

                            string xmlString = crGate.AddSmsXml(xmlParam, sendEntity);

                            // The XML is built on the UI thread and captured, so the worker thread
                            // reads no controls.
                            Thread thread = new Thread(delegate() { SendSmsXml(xmlString); });
                            thread.Name = "smsSend";
                            thread.IsBackground = true;
                            thread.SetApartmentState(ApartmentState.STA);
                            thread.Start();
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Modem path: numbers are sent one at a time on the UI thread. Empty
                            // entries, such as the one between ",,", are skipped and not counted.
                            string[] strMobiles = mobileStrings.Split(',');
                            SmsApp client = new SmsApp();
                            string strPostNum = "";
                            numDoSuccess = 0;
                            numDoFail = 0;
                            foreach (string strmobile in strMobiles)
                            {
                                lblMsg.Text = "短信发送中！发送到" + strmobile;
                                int flag = 2;

                                if (!String.IsNullOrEmpty(strmobile))
                                {
                                    string smstemp = loadContent.ExistStr(this.txtSmsContent.Text);

                                    client.SmsSend(strmobile, Tools.GetSmsContent(smstemp), UserVar.LinkMobile2, TboxSmsName.Text.Trim(), ref flag, ref strPostNum);

                                    if (flag == 0)
                                    {
                                        Tools.SmsRecord(null, smstemp, strmobile, "admin", TboxSmsName.Text.Trim(), "群发", UserVar.LinkMobile2, "成功", UserVar.SiteName, strPostNum);
                                        numDoSuccess = numDoSuccess + 1;
                                    }
                                    else
                                    {
                                        Tools.SmsRecord(null, smstemp, strmobile, "admin", TboxSmsName.Text.Trim(), "群发", UserVar.LinkMobile2, "失败", UserVar.SiteName, strPostNum);
                                        numDoFail = numDoFail + 1;
                                    }
                                }
                            }
                            lblMsg.Text = "短信发送完成：成功" + numDoSuccess + "条，失败" + numDoFail + "条";
                        }//end regflag
                    }
                    catch (Exception ex)
                    {
                        lblMsg.Text = "短信发送错误：" + ex.Message;
                    }
                } while (false);
            }//end if(messagebox)
            BtnMultiSubmit.Enabled = true;
        }

        /// <summary>
        /// Returns false when any number is blacklisted or has unsubscribed or a required field is
        /// empty. All of these checks run only when UserVar.ViewBlacklist is "1"; otherwise the
        /// result is always true.
        /// </summary>
        private bool CheckBlackList(string smsContent)
        {
            HashSet<string> blackList = UserVar.BlackList;
            string[] blackKey = new List<string>(blackList).ToArray();
            DataTable zDt = null;
            int blackIndex = -1;

            // Content carrying the @需求回复# marker reads its blacklist for the demand id found
            // between "#" and "<". Any other content reads the general blacklist.
            if (smsContent.Contains("@需求回复#"))
            {
                string FDemandID = smsContent.SubstringColumn("#", "<", 1);
                zDt = Com.Belvolor.Business.Cobas.ZBusinessFacadeFactory.CobasFacadeInstance.getRows("Procedure_CobasBlackList", "FMobile,FMobileName", "'" + FDemandID.Replace("'", "''") + "'");
            }
            else
            {
                zDt = Com.Belvolor.Business.Common.ZBusinessFacadeFactory.CobasFacadeInstance.getRows("Procedure_GetBlackList", "FMobile,FMobileName", "''");
            }

            if (zDt != null && zDt.Rows.Count > 0)
            {
                foreach (DataRow dr in zDt.Rows)
                {
                    if (dr[0].ToString().Trim().Length > 0 && blackIndex == -1)
                    {
                        blackIndex = Array.IndexOf(blackKey, dr[0].ToString().Trim());
                    }
                }
            }


            // The numbers as the send path takes them (Tools.ReplaceMobile).
            string numberString = Tools.ReplaceMobile(TxtReceiveMobileMulti.Text);
            string[] numbers = numberString.Split(',');
            List<string> numberList = new List<string>();

            foreach (string item in numbers)
            {
                numberList.Add(item.ToStr());
            }

            bool passed = true;
            var qsms = new QuitSms();

            if (UserVar.ViewBlacklist == "1")
            {
                foreach (string m in numberList)
                {
                    // A number found in UserVar.BlackList refuses the send, while blackIndex is
                    // above -1.
                    if (blackIndex > -1)
                    {

                        if (Array.IndexOf(blackKey, m) > -1)
                        {
                            MessageBox.Show("\n客户" +
                                            "[" + m + "]" +
                                            "黑名单过滤!", "提示");
                            passed = false;
                            continue;
                        }
                    }
                    if (qsms.ContainsMobile(m))
                    {
                        MessageBox.Show("\n客户" +
                                        "[" + m + "]" +
                                        "退订信息过滤!", "提示");
                        passed = false;
                        continue;
                    }
                    if (TboxSmsName.Text.Trim() == "")
                    {
                        MessageBox.Show("发送人不能为空！", "提示");
                        passed = false;
                        continue;
                    }
                    if (TxtReceiveMobileMulti.Text == "")
                    {
                        MessageBox.Show("接收人不能为空！", "提示");
                        passed = false;
                        continue;
                    }
                    if (txtSmsContent.Text == "")
                    {
                        MessageBox.Show("短信内容不能为空！", "提示");
                        passed = false;
                        continue;
                    }
                }
            }

            return passed;
        }

        protected void BtnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Send stays enabled only while there is content. The counter resets to 0/0 when the box
        /// is emptied.
        /// </summary>
        protected void TxtSMSContentMultiKeyUp(object sender, KeyEventArgs e)
        {
            if (txtSmsContent.Text.Length == 0)
            {
                BtnMultiSubmit.Enabled = false;
                lblContentCount.Text = "0/0";
                return;
            }
            BtnMultiSubmit.Enabled = true;
            CalculateContentCount();
        }

        /// <summary>
        /// Checks every field and shows each message. It does not stop at the first problem.
        /// </summary>
        private bool ValidateInput()
        {
            bool flag = true;
            if (TboxSmsName.Text.Trim() == "")
            {
                MessageBox.Show("发送人不能为空！", "提示");
                flag = false;
            }
            if (TxtReceiveMobileMulti.Text.Trim() == "")
            {
                MessageBox.Show("接收人不能为空！", "提示");
                flag = false;
            }
            if (txtSmsContent.Text.Trim() == "")
            {
                MessageBox.Show("短信内容不能为空！", "提示");
                flag = false;
            }
            return flag;
        }

        protected void TxtReceiveMobileMultiLeave(object sender, EventArgs e)
        {
            lblReceiveCount.Text = "";
            if (TxtReceiveMobileMulti.Text.Trim().Length > 0)
            {
                string lineStrings = Regex.Replace(TxtReceiveMobileMulti.Text.Trim(), "\r\n", ",");
                string lineStrings1 = Regex.Replace(lineStrings, "\r", ",");
                string lineStrings2 = Regex.Replace(lineStrings1, "\n", ",");
                string replaceStr = Tools.ReplaceMobile(lineStrings2);

                // Only the count label changes. The text box keeps what the user typed.
                lblReceiveCount.Text = replaceStr.Split(',').Length.ToStr();
            }
        }

        protected void TxtSMSContentMultiLeave(object sender, EventArgs e)
        {
            CalculateContentCount();
        }

        protected void BtnSmssetClick(object sender, EventArgs e)
        {
            FormSmsSet smsset = new FormSmsSet();
            smsset.Owner = FindForm();
            smsset.Show();
        }

        private void CalculateContentCount()
        {
            int length = txtSmsContent.Text.Length;
            lblContentCount.Text = length.ToString() + "/" + ((length + 69) / 70).ToString();
        }

         /// <summary>
         /// Root nodes, which have no parent, change nothing. Children of the 客户 node take the
         /// group from Tag and use id "0".
         /// </summary>
         protected void TvCustomerAfterSelect(object sender, TreeViewEventArgs e)
        {
            
            if (e.Node.Parent != null)
                {
                    if (e.Node.Parent.Text == "客户")
                    {
                        UserVar.CurrentWorkGr = e.Node.Tag.ToString();
                        UserVar.CurrentWorkName = e.Node.Text;
                        UserVar.CurrentWorkId = "0";
                    }
                    else
                    {
                        if (e.Node.Level > 2)
                        {
                            UserVar.CurrentWorkGr = e.Node.Text;
                            UserVar.CurrentWorkId = e.Node.Tag.ToString().Trim().Substring(0, e.Node.Tag.ToString().Trim().IndexOf(","));
                            UserVar.CurrentWorkName = Tools.getGrNameById(UserVar.CurrentWorkId);
                        }
                        else
                        {
                            UserVar.CurrentWorkGr = e.Node.Tag.ToString();
                            UserVar.CurrentWorkId = "0";
                            UserVar.CurrentWorkName = "";
                        }
                        CheckBoxCheckedChanged();
                    }
                }
        }

        private void CheckBoxCheckedChanged()
        {
            // When the all-customers box is checked, the tree hides its checkboxes.
            if (chkSelect.Checked)
            {
                this.tvCustomer.CheckBoxes = false;
            }
            else
            {
                this.tvCustomer.CheckBoxes = true;
            }
        }
         
        protected void ChkSelectCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxCheckedChanged();
        }

        /// <summary>
        /// A ticked customer's mobile joins the numbers and an unticked one leaves them; ticking a
        /// node ticks the nodes under it.
        /// </summary>
        private void TvCustomerAfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode child in e.Node.Nodes)
                child.Checked = e.Node.Checked;
            string mobile = e.Node.Level < 3 ? "" : e.Node.Tag.ToString().Substring(e.Node.Tag.ToString().IndexOf(",") + 1);
            if (mobile == "")
                return;
            List<string> numbers = new List<string>(Tools.ReplaceMobile(TxtReceiveMobileMulti.Text).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            numbers.Remove(mobile);
            if (e.Node.Checked)
                numbers.Add(mobile);
            TxtReceiveMobileMulti.Text = String.Join(",", numbers);
            lblReceiveCount.Text = numbers.Count.ToStr();
        }

        /// <summary>
        /// Program.processes acts as a single-instance slot while the import form is open. When
        /// the recorded process has a window, that window is brought forward instead of opening
        /// another import form. Imported numbers are added to the numbers when it closes.
        /// </summary>
        protected void BtnMobileFileClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process proc = Program.processes[TaskbarIndex.SmsFile];
            if (proc != null && proc.MainWindowHandle != IntPtr.Zero)
            {
                UIGadget.WindowAPI.ResumeWindow(proc.MainWindowHandle);
                return;
            }
            else
            {
                // The slot is filled before the form opens, so the next click finds it.
                Program.processes[TaskbarIndex.SmsFile] = Process.GetCurrentProcess();
            }

            FormSmsFile frmSmsFile = new FormSmsFile();
            Global.SetFormCenter(this, frmSmsFile);
            frmSmsFile.Name = "sms.file";
            frmSmsFile.StartPosition = FormStartPosition.Manual;
            frmSmsFile.TopMost = true;
            frmSmsFile.FormClosed += delegate
            {
                Program.processes[TaskbarIndex.SmsFile] = null;
                if (frmSmsFile.DialogResult == DialogResult.OK && !String.IsNullOrEmpty(FormSms.sMobileList))
                    TxtReceiveMobileMulti.Text = Tools.ReplaceMobile(TxtReceiveMobileMulti.Text + "," + FormSms.sMobileList);
            };
            frmSmsFile.Show(null);                
        }

        protected void BtnSelect2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLbl = ((LinkLabel)sender);
            if (linkLbl.Name == "BtnSelect2")
                linkLbl.VisitedLinkColor = Color.Black;

            // Needs a current row in the history grid.
            if (dgvMyCustomer.CurrentRow == null)
                return;
            FormDatabase database = new FormDatabase(dgvMyCustomer.CurrentRow.Cells["FSmsMobile"].Value.ToString());
            
            Global.SetFormCenter(this, database);

            // The link's Tag becomes the name of the opened form.
            database.Name = linkLbl.Tag.ToString();
            database.SetCustomerInfo(dgvMyCustomer.CurrentRow.Cells["FSmsMobile"].Value.ToString());

            database.StartPosition = FormStartPosition.Manual;
            database.TopMost = true;
            database.Show(null);
        }

        protected void DgvMyCustomerRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                Tools.SetDataGridViewRowNum(sender, e);
            }
            catch (Exception)
            { }
        }

        protected void LblSearchClick(object sender, EventArgs e)
        {

            DateTime dateBegin = DateTime.Today.AddDays(-7);
            DateTime dateEnd = DateTime.Today.AddDays(1);
            XmlParam xmlParam = new XmlParam();

            string smsSql = string.Format(@"Select FSmsTime ,FSmsMobile,FModel,FSmsUser,FSmsContent,FTel,FSmsName,
                                            FSmsNumber,FPostNum from SysSmsSend Where 
                                            FSmsTime >='{0}' and FSmsTime <'{1}' ", dateBegin, dateEnd);
            XmlElement xmlElement = xmlParam.getSelectSqlNode(smsSql);

            if (TboxSmsName.Text != "")
            {
                xmlParam.AddSelectSqlWhere(xmlElement, " FSmsName", TboxSmsName.Text.Trim(), xmlParam.DataType.String);
            }
            string SqlCommand = xmlParam.xml;
            // The query XML is sent DES-encrypted through Tools.DESEncrypt.
            SqlCommand = Tools.DESEncrypt(SqlCommand);
            DataManager dataManager = new DataManager();
            DataTable dt = dataManager.NewSysBllDataManager().GetTableBySqlcommand(SqlCommand, "SysSmsSend");
            dgvMyCustomer.DataSource = dt;

            // Columns are set up again after every rebind.
            SetHistoryStyle();
        }

        protected override void Dispose(bool disposing)
        {
           if (disposing)
            {
			    if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(this.components);
            this.imageList = new ImageList(this.components);
            this.grpCustomer = new GroupBox();
            this.tvCustomer = new TreeView();
            this.chkSelect = new CheckBox();
            this.grpSend = new GroupBox();
            this.lblSmsName = new Label();
            this.TboxSmsName = new TextBox();
            this.lblReceive = new Label();
            this.TxtReceiveMobileMulti = new TextBox();
            this.lblReceiveCount = new Label();
            this.lblContent = new Label();
            this.txtSmsContent = new TextBox();
            this.lblContentCount = new Label();
            this.lblMsg = new Label();
            this.btnMobileFile = new Button();
            this.btnSmsset = new Button();
            this.btnClear = new Button();
            this.BtnMultiSubmit = new Button();
            this.btnCancel = new Button();
            this.grpHistory = new GroupBox();
            this.panelHistory = new Panel();
            this.lblSearch = new Label();
            this.btnSearch = new Button();
            this.BtnSelect2 = new LinkLabel();
            this.btnClose = new Button();
            this.dgvMyCustomer = new DataGridView();
            this.SuspendLayout();

            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(16, 16);

            this.tvCustomer.Dock = DockStyle.Fill;
            this.tvCustomer.CheckBoxes = true;
            this.tvCustomer.ImageList = this.imageList;
            this.chkSelect.Dock = DockStyle.Bottom;
            this.chkSelect.Text = "全部客户";
            this.chkSelect.CheckedChanged += new EventHandler(this.ChkSelectCheckedChanged);
            this.grpCustomer.Dock = DockStyle.Left;
            this.grpCustomer.Width = 200;
            this.grpCustomer.Text = "客户";
            this.grpCustomer.Controls.Add(this.tvCustomer);
            this.grpCustomer.Controls.Add(this.chkSelect);

            this.lblSmsName.AutoSize = true;
            this.lblSmsName.Location = new Point(12, 26);
            this.lblSmsName.Text = "发送人";
            this.TboxSmsName.Location = new Point(70, 22);
            this.TboxSmsName.Size = new Size(160, 21);
            this.lblReceive.AutoSize = true;
            this.lblReceive.Location = new Point(12, 56);
            this.lblReceive.Text = "接收号码";
            this.TxtReceiveMobileMulti.Location = new Point(70, 52);
            this.TxtReceiveMobileMulti.Size = new Size(420, 60);
            this.TxtReceiveMobileMulti.Multiline = true;
            this.TxtReceiveMobileMulti.ScrollBars = ScrollBars.Vertical;
            this.TxtReceiveMobileMulti.Leave += new EventHandler(this.TxtReceiveMobileMultiLeave);
            this.lblReceiveCount.AutoSize = true;
            this.lblReceiveCount.Location = new Point(500, 56);
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new Point(12, 124);
            this.lblContent.Text = "短信内容";
            this.txtSmsContent.Location = new Point(70, 120);
            this.txtSmsContent.Size = new Size(420, 70);
            this.txtSmsContent.Multiline = true;
            this.txtSmsContent.ScrollBars = ScrollBars.Vertical;
            this.txtSmsContent.KeyUp += new KeyEventHandler(this.TxtSMSContentMultiKeyUp);
            this.txtSmsContent.Leave += new EventHandler(this.TxtSMSContentMultiLeave);
            this.lblContentCount.AutoSize = true;
            this.lblContentCount.Location = new Point(500, 124);
            this.lblContentCount.Text = "0/0";
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(12, 236);
            this.btnMobileFile.Location = new Point(500, 80);
            this.btnMobileFile.Size = new Size(80, 26);
            this.btnMobileFile.Text = "导入号码";
            this.btnMobileFile.Click += new EventHandler(this.BtnMobileFileClick);
            this.btnSmsset.Location = new Point(70, 200);
            this.btnSmsset.Size = new Size(80, 26);
            this.btnSmsset.Text = "短信设置";
            this.btnSmsset.Click += new EventHandler(this.BtnSmssetClick);
            this.btnClear.Location = new Point(240, 200);
            this.btnClear.Size = new Size(80, 26);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.BtnClearClick);
            this.BtnMultiSubmit.Location = new Point(326, 200);
            this.BtnMultiSubmit.Size = new Size(80, 26);
            this.BtnMultiSubmit.Text = "发送";
            this.BtnMultiSubmit.Click += new EventHandler(this.BtnMultiSubmitClick);
            this.btnCancel.Location = new Point(412, 200);
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            this.toolTip.SetToolTip(this.TxtReceiveMobileMulti, "多个号码用逗号或换行分隔");
            this.grpSend.Dock = DockStyle.Top;
            this.grpSend.Height = 260;
            this.grpSend.Text = "群发短信";
            this.grpSend.Controls.Add(this.lblSmsName);
            this.grpSend.Controls.Add(this.TboxSmsName);
            this.grpSend.Controls.Add(this.lblReceive);
            this.grpSend.Controls.Add(this.TxtReceiveMobileMulti);
            this.grpSend.Controls.Add(this.lblReceiveCount);
            this.grpSend.Controls.Add(this.lblContent);
            this.grpSend.Controls.Add(this.txtSmsContent);
            this.grpSend.Controls.Add(this.lblContentCount);
            this.grpSend.Controls.Add(this.lblMsg);
            this.grpSend.Controls.Add(this.btnMobileFile);
            this.grpSend.Controls.Add(this.btnSmsset);
            this.grpSend.Controls.Add(this.btnClear);
            this.grpSend.Controls.Add(this.BtnMultiSubmit);
            this.grpSend.Controls.Add(this.btnCancel);

            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(8, 9);
            this.lblSearch.Cursor = Cursors.Hand;
            this.lblSearch.Text = "发送记录";
            this.lblSearch.Click += new EventHandler(this.LblSearchClick);
            this.btnSearch.Location = new Point(80, 4);
            this.btnSearch.Size = new Size(75, 24);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.LblSearchClick);
            this.BtnSelect2.AutoSize = true;
            this.BtnSelect2.Location = new Point(170, 9);
            this.BtnSelect2.Name = "BtnSelect2";
            this.BtnSelect2.Tag = "sms.database";
            this.BtnSelect2.Text = "客户资料";
            this.BtnSelect2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BtnSelect2LinkClicked);
            this.btnClose.Location = new Point(260, 4);
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.BtnCancelClick);
            this.panelHistory.Dock = DockStyle.Top;
            this.panelHistory.Height = 32;
            this.panelHistory.Controls.Add(this.lblSearch);
            this.panelHistory.Controls.Add(this.btnSearch);
            this.panelHistory.Controls.Add(this.BtnSelect2);
            this.panelHistory.Controls.Add(this.btnClose);

            this.dgvMyCustomer.Dock = DockStyle.Fill;
            this.dgvMyCustomer.AllowUserToAddRows = false;
            this.dgvMyCustomer.ReadOnly = true;
            this.dgvMyCustomer.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvMyCustomerRowPostPaint);
            this.grpHistory.Dock = DockStyle.Fill;
            this.grpHistory.Text = "发送记录";
            this.grpHistory.Controls.Add(this.dgvMyCustomer);
            this.grpHistory.Controls.Add(this.panelHistory);

            this.ClientSize = new Size(860, 620);
            this.Controls.Add(this.grpHistory);
            this.Controls.Add(this.grpSend);
            this.Controls.Add(this.grpCustomer);
            this.Name = "FormSms";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "短信群发";
            this.Load += new EventHandler(this.FormSmsLoad);
            this.ResumeLayout(false);
        }
    }
}
