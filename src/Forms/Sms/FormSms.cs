/*
 * Provides the bulk text-message window. It has a customer tree and a grid for picking contacts, a
 * box for recipient numbers, a message box with a character-count label, and buttons to load
 * numbers from a file, clear, send, cancel and open settings. State that must outlive a single
 * window is kept in static fields, while the send mode, the font-size value and the message text
 * stay with each instance.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GemBox.ExcelLite;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Sms;



namespace Com.TELMEBEX.Forms.Sms
{
    public class FormSms : System.Windows.Forms.Form
    {
        #region 变量

        private int intSendMode;
        /// <summary>
        /// Set explicitly to zero, the same as the default, so every new form starts from zero.
        /// </summary>
        private int FontSizeScape = 0;

        /// <summary>
        /// The count is static, so it is shared by every FormSms and is not reset when a new form
        /// opens. Code that counts a fresh pass must set it back to zero first.
        /// </summary>
        public static int regflag = 0; //遍历次数
        /// <summary>
        /// The field is static and null until assigned, so a number list stored here stays after
        /// the form closes and is seen by the next instance. Concatenating a string onto it while
        /// it is null gives just the appended text.
        /// </summary>
        public static string sMobileList;
        /// <summary>
        /// A public field rather than a property, so other code can read or replace the message
        /// text directly. Each window has its own value.
        /// </summary>
        public string SmsCont;
        #endregion

        #region 页面布局

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.LinkLabel linkSet;
        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.Button btnMobileFile;
        private System.Windows.Forms.Label lblTxtCount;
        private System.Windows.Forms.TextBox txtSMSContentMulti;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMultiSubmit;
        private System.Windows.Forms.ImageList imgTreeHRMenu;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.DataGridView dgvMyCustomer;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TreeView tvCustomer;
        private System.Windows.Forms.Label linkSmsOptDes;
        private System.Windows.Forms.GroupBox gbHelpCenter;
        private System.Windows.Forms.Button btnSelect2Link;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSearch;
        private Label lblCustomer;
        private System.Windows.Forms.TextBox txtSearchDimCus;
        private TextBox txtReceiveMobileMulti;
        private System.Windows.Forms.Button btnReceiverList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSmsset;
        private System.Windows.Forms.GroupBox gbTradeMedia;
        private System.Windows.Forms.GroupBox gbhel;
        #endregion

        #region 初始化界面布局
        public FormSms()
        { }

        protected void FormSmsLoad(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 多行查询界面配置
        /// </summary>
        private void LoadQueryForm()
        { }
        /// <summary>
        /// 展示新建彩信界面
        /// </summary>
        /// <param name="e">序列号</param>
        private void ShowMultisForm(string e)
        {
        }
        #endregion

        #region 短信内容处理

        protected void BtnClearClick(object sender, System.EventArgs e)
        {

        }

        protected void BtnMultiSubmitClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 校验手机号码的真伪
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool IsMobileValid(string input)
        {

            return true;
        }

        protected void BtnCancelClick(object sender, System.EventArgs e)
        {

        }

        protected void TxtSMSContentMultiKeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// 校验手机号码
        /// </summary>
        /// <returns></returns>
        private bool CheckMobileFile()
        { return true; }

        protected void TxtReceiveMobileMultiLeave(object sender, System.EventArgs e)
        {

        }
        protected void TxtSMSContentMultiLeave(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 页面按钮操作

        protected void BtnSmssetClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 初始化多行彩信联系人列表
        /// </summary>
        private void BindTreeView()
        { }

        protected void TvCustomerAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// dgv查询客户信息
        /// </summary>
        private void dgvSelectCustomer()
        { }
        /// <summary>
        /// 点击勾选按钮，刷新电话列表
        /// </summary>
        protected void ChkSelectCheckedChanged(object sender, System.EventArgs e)
        {
        }

        protected void BtnMobileFileClick(object sender, System.EventArgs e)
        {
        }


        #endregion

        #region 客户联系人地址上传

        protected void BtnSelect2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// 添加客户手机号码到发送电话列表
        /// </summary>
        protected void DgvMyCustomerRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

        }
        /// <summary>
        /// 查询dgv
        /// </summary>
        protected void LblSearchClick(object sender, System.EventArgs e)
        {

        }

        #endregion

        #region 清楚资源
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        #endregion

    }
}
