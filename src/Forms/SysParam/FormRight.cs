/*
 * Provides the window for editing one role's permissions. It holds check boxes grouped into panels
 * and group boxes, each box standing for one action on one module, along with the role name, a
 * memo field, and Save and Cancel buttons. The role being edited is passed in through public
 * static fields rather than the constructor, so a caller must set UserRole and its companions
 * before showing the form. BindGroupControl takes a panel, a table of permission items and a
 * space-separated string of permission values, which ties stored values to the boxes inside one
 * panel.
 */
using System;
using System.Data;
using Com.TELMEBEX.AppCode.Common;
using System.ComponentModel;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Userpermission;


namespace Com.TELMEBEX.Forms.SysParam
{
	/// <summary>
	/// Summary description for FormRight.
	/// </summary>
    public class FormRight : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These fields are static, so their values belong to the class rather than to one window.
        /// Whatever the last caller stored is still present when the next FormRight opens, and two
        /// open copies always see the same role.
        /// </summary>
        public static string UserRole = "";
        public static string UserRoleName = "";
        public static string UserNick = "";
        public static string UserName = "";
        /// <summary>
        /// Starts empty like the role fields above and is shared across instances in the same way.
        /// </summary>
        public static string FormSource = "";

        #region " Windows Form Designer "
        private System.Windows.Forms.Label lbPermission;
        /// <summary>
        /// The module-specific boxes below are named as a module prefix plus an action, for example
        /// chkFIPayTypeView through chkFIPayTypeDelete. Not every module has all four actions.
        /// FIPayDetail has Add, Update and Delete but no View box, and FIPaymentCounterOrder has
        /// only Update.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAssign;
        private System.Windows.Forms.CheckBox chkExport;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.CheckBox chkDelete;
        private System.Windows.Forms.CheckBox chkView;
        private System.Windows.Forms.CheckBox chkAdd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lbMemo;
        private System.Windows.Forms.CheckBox chkNTStarCard;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkFIPaymentCounterOrderUpdate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkFIIncomeTypeDelete;
        private System.Windows.Forms.CheckBox chkFIIncomeTypeUpdate;
        private System.Windows.Forms.CheckBox chkFIIncomeTypeAdd;
        private System.Windows.Forms.CheckBox chkFIIncomeTypeView;
        private System.Windows.Forms.CheckBox chkFIPayTypeDelete;
        private System.Windows.Forms.CheckBox chkFIPayTypeUpdate;
        private System.Windows.Forms.CheckBox chkFIPayTypeAdd;
        private System.Windows.Forms.CheckBox chkFIPayTypeView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.CheckBox chkBIRegUrlDelete;
        private System.Windows.Forms.CheckBox chkBIRegUrlAdd;
        private System.Windows.Forms.CheckBox chkBIRegUrlUpdate;
        private System.Windows.Forms.CheckBox chkBIRegUrlView;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkSMSProvide;
        private System.Windows.Forms.CheckBox chkSMSListView;
        private System.Windows.Forms.Button btnCancle;
        /// <summary>
        /// A Panel such as this one is what BindGroupControl takes as its first argument, so each
        /// group of boxes to be bound needs its own container.
        /// </summary>
        private System.Windows.Forms.Panel pnlGroup;
        private System.Windows.Forms.Panel pnlPermission;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtMemoInput;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox gbCustomer;
        private System.Windows.Forms.Label lbRoleName;
        private System.Windows.Forms.Label lbRoleValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbBasicData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkFIPayDetailDelete;
        private System.Windows.Forms.CheckBox chkFIPayDetailUpdate;
        private System.Windows.Forms.CheckBox chkFIPayDetailAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkFIPayPlanDelete;
        private System.Windows.Forms.CheckBox chkFIPayPlanUpdate;
        private System.Windows.Forms.CheckBox chkFIPayPlanAdd;
        private System.Windows.Forms.CheckBox chkFIPayPlanView;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkBIUnlinkBulletinDelete;
        private System.Windows.Forms.CheckBox chkBIUnlinkBulletinUpdate;
        private System.Windows.Forms.CheckBox chkBIUnlinkBulletinAdd;
        private System.Windows.Forms.CheckBox chkBIUnlinkBulletinView;
        private System.Windows.Forms.CheckBox chkAfterViewCustomer;

        #endregion

        #region 初始化化页面布局

        public FormRight()
        { }


        protected void FormRightLoad(object sender, System.EventArgs e)
        { }
        /// <summary>
        /// 展现右键菜单的权限列表项
        /// </summary>
        public void ShowGroupControl()
        { }
        /// <summary>
        /// 绑定权限项列表
        /// </summary>
        /// <param name="frmPanel"></param>
        /// <param name="dtGroup">权限项列表数据源</param>
        /// <param name="listValue">空格分开的权限值</param>
        public void BindGroupControl(Panel frmPanel, DataTable dtGroup, string listValue)
        { }

        /// <summary>
        /// 工具栏提交按钮触发提交操作
        /// </summary>
        protected void BtnSubmitClick(object sender, System.EventArgs e)
        { }
        #endregion

        #region 权限分组一级权限触发事件

        /// <summary>
        /// 右键HelpDesk菜单中客户管理权限组
        /// </summary>
        private void GbCustomerClick(object e, System.EventArgs x)
        { }


        protected void BtnCancleClick(object sender, System.EventArgs e)
        { }

        #endregion

        #region 清除资源

        protected override void Dispose(bool disposing)
        { }
        private void InitializeComponent() { }
        #endregion
    }
}
