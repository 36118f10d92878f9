using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Com.TELMEBEX.AppCode.Common;
using System.ComponentModel;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;


namespace Com.TELMEBEX.Forms.SysParam
{
	/// <summary>
	/// Summary description for FormRight.
	/// </summary>
    public class FormRight : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public static string UserRole = "";
        public static string UserRoleName = "";
        public static string UserNick = "";
        public static string UserName = "";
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
        {
            InitializeComponent();
        }

        /// <summary>
        /// The user whose rights are edited: UserName, or the logged-in user when no caller set it.
        /// </summary>
        private string RightUser
        {
            get { return UserName.Length > 0 ? UserName : PubShare.UserName; }
        }

        protected void FormRightLoad(object sender, System.EventArgs e)
        {
            lbRoleValue.Text = UserRole.Length > 0 ? UserRole : RightUser;
            txtRoleName.Text = UserRoleName;
            ShowGroupControl();
        }
        /// <summary>
        /// 展现右键菜单的权限列表项
        /// </summary>
        public void ShowGroupControl()
        {
            string listValue = "";
            foreach (DataRow row in new RightService().GetUserRight(RightUser).Rows)
                listValue += " " + row["Rightscope"];
            BindGroupControl(pnlGroup, new SysParamService().GetMenuList(ParamEnum.Param_Menu), listValue);
            BindGroupControl(pnlPermission, null, listValue);
        }
        /// <summary>
        /// 绑定权限项列表: one check box per item (PARAMNAME) in the panel, then every box in the
        /// panel ticked when its name is among the values.
        /// </summary>
        /// <param name="frmPanel"></param>
        /// <param name="dtGroup">权限项列表数据源</param>
        /// <param name="listValue">空格分开的权限值</param>
        public void BindGroupControl(Panel frmPanel, DataTable dtGroup, string listValue)
        {
            List<string> values = new List<string>(listValue.Split(' '));
            for (int i = 0; dtGroup != null && i < dtGroup.Rows.Count; i++)
            {
                CheckBox chk = NewBox(dtGroup.Rows[i]["PARAMNAME"].ToString(), dtGroup.Rows[i]["PARAMNAME"].ToString());
                chk.Location = new Point(10 + i % 2 * 110, 8 + i / 2 * 24);
                frmPanel.Controls.Add(chk);
            }
            foreach (CheckBox chk in CheckBoxes(frmPanel))
                chk.Checked = values.Contains(chk.Name);
        }

        /// <summary>
        /// 工具栏提交按钮触发提交操作: the names of the ticked boxes, space-separated, become the
        /// user's rights.
        /// </summary>
        protected void BtnSubmitClick(object sender, System.EventArgs e)
        {
            List<string> values = new List<string>();
            foreach (CheckBox chk in CheckBoxes(this))
                if (chk.Checked)
                    values.Add(chk.Name);
            RightEntity right = new RightEntity();
            right.Username = RightUser;
            right.Righttype = "允许";
            right.Rightscope = string.Join(" ", values.ToArray());
            right.Memberid = PubShare.Memberid;
            if (new RightService().AddUserRight(right))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region 权限分组一级权限触发事件

        /// <summary>
        /// 右键HelpDesk菜单中客户管理权限组: ticks the group's boxes, or clears them when all are
        /// ticked.
        /// </summary>
        private void GbCustomerClick(object sender, System.EventArgs e)
        {
            List<CheckBox> boxes = CheckBoxes(gbCustomer);
            bool tick = boxes.Exists(delegate(CheckBox chk) { return !chk.Checked; });
            foreach (CheckBox chk in boxes)
                chk.Checked = tick;
        }


        protected void BtnCancleClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 清除资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private static List<CheckBox> CheckBoxes(Control parent)
        {
            List<CheckBox> boxes = new List<CheckBox>();
            foreach (Control c in parent.Controls)
                if (c is CheckBox)
                    boxes.Add((CheckBox)c);
                else
                    boxes.AddRange(CheckBoxes(c));
            return boxes;
        }

        private static CheckBox NewBox(string name, string text)
        {
            CheckBox chk = new CheckBox();
            chk.Name = name;
            chk.Text = text;
            chk.AutoSize = true;
            return chk;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new Label();
            this.lbRoleValue = new Label();
            this.lbRoleName = new Label();
            this.txtRoleName = new TextBox();
            this.lbMemo = new Label();
            this.txtMemoInput = new TextBox();
            this.lbPermission = new Label();
            this.pnlGroup = new Panel();
            this.label6 = new Label();
            this.pnlPermission = new Panel();
            this.btnSave = new Button();
            this.btnCancle = new Button();
            this.gbBasicData = new GroupBox();
            this.gbCustomer = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.groupBox9 = new GroupBox();
            this.groupBox14 = new GroupBox();
            this.chkView = NewBox("chkView", "查看");
            this.chkAdd = NewBox("chkAdd", "添加");
            this.chkUpdate = NewBox("chkUpdate", "修改");
            this.chkDelete = NewBox("chkDelete", "删除");
            this.chkExport = NewBox("chkExport", "导出");
            this.chkAssign = NewBox("chkAssign", "分配");
            this.chkAfterViewCustomer = NewBox("chkAfterViewCustomer", "售后客户");
            this.chkNTStarCard = NewBox("chkNTStarCard", "星级卡");
            this.chkFIPayTypeView = NewBox("chkFIPayTypeView", "查看");
            this.chkFIPayTypeAdd = NewBox("chkFIPayTypeAdd", "添加");
            this.chkFIPayTypeUpdate = NewBox("chkFIPayTypeUpdate", "修改");
            this.chkFIPayTypeDelete = NewBox("chkFIPayTypeDelete", "删除");
            this.chkFIPayPlanView = NewBox("chkFIPayPlanView", "查看");
            this.chkFIPayPlanAdd = NewBox("chkFIPayPlanAdd", "添加");
            this.chkFIPayPlanUpdate = NewBox("chkFIPayPlanUpdate", "修改");
            this.chkFIPayPlanDelete = NewBox("chkFIPayPlanDelete", "删除");
            this.chkFIIncomeTypeView = NewBox("chkFIIncomeTypeView", "查看");
            this.chkFIIncomeTypeAdd = NewBox("chkFIIncomeTypeAdd", "添加");
            this.chkFIIncomeTypeUpdate = NewBox("chkFIIncomeTypeUpdate", "修改");
            this.chkFIIncomeTypeDelete = NewBox("chkFIIncomeTypeDelete", "删除");
            this.chkFIPayDetailAdd = NewBox("chkFIPayDetailAdd", "添加");
            this.chkFIPayDetailUpdate = NewBox("chkFIPayDetailUpdate", "修改");
            this.chkFIPayDetailDelete = NewBox("chkFIPayDetailDelete", "删除");
            this.chkFIPaymentCounterOrderUpdate = NewBox("chkFIPaymentCounterOrderUpdate", "修改");
            this.chkBIRegUrlView = NewBox("chkBIRegUrlView", "查看");
            this.chkBIRegUrlAdd = NewBox("chkBIRegUrlAdd", "添加");
            this.chkBIRegUrlUpdate = NewBox("chkBIRegUrlUpdate", "修改");
            this.chkBIRegUrlDelete = NewBox("chkBIRegUrlDelete", "删除");
            this.chkBIUnlinkBulletinView = NewBox("chkBIUnlinkBulletinView", "查看");
            this.chkBIUnlinkBulletinAdd = NewBox("chkBIUnlinkBulletinAdd", "添加");
            this.chkBIUnlinkBulletinUpdate = NewBox("chkBIUnlinkBulletinUpdate", "修改");
            this.chkBIUnlinkBulletinDelete = NewBox("chkBIUnlinkBulletinDelete", "删除");
            this.chkSMSProvide = NewBox("chkSMSProvide", "短信提供");
            this.chkSMSListView = NewBox("chkSMSListView", "短信查看");
            this.SuspendLayout();
            // the user (role) and memo
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 14);
            this.label3.Text = "账号：";
            this.lbRoleValue.AutoSize = true;
            this.lbRoleValue.Location = new Point(60, 14);
            this.lbRoleName.AutoSize = true;
            this.lbRoleName.Location = new Point(200, 14);
            this.lbRoleName.Text = "角色名称：";
            this.txtRoleName.Location = new Point(270, 10);
            this.txtRoleName.Size = new Size(150, 21);
            this.lbMemo.AutoSize = true;
            this.lbMemo.Location = new Point(12, 44);
            this.lbMemo.Text = "备注：";
            this.txtMemoInput.Location = new Point(60, 40);
            this.txtMemoInput.Size = new Size(568, 21);
            // pnlGroup: one box per module of the menu, made by BindGroupControl
            this.lbPermission.AutoSize = true;
            this.lbPermission.Location = new Point(12, 74);
            this.lbPermission.Text = "可用模块";
            this.pnlGroup.AutoScroll = true;
            this.pnlGroup.BorderStyle = BorderStyle.FixedSingle;
            this.pnlGroup.Location = new Point(12, 92);
            this.pnlGroup.Size = new Size(240, 300);
            // pnlPermission: the operation boxes, one group box per module, in two columns
            this.label6.AutoSize = true;
            this.label6.Location = new Point(264, 74);
            this.label6.Text = "操作权限";
            this.pnlPermission.AutoScroll = true;
            this.pnlPermission.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPermission.Location = new Point(264, 92);
            this.pnlPermission.Size = new Size(364, 300);
            this.gbBasicData.Text = "基本操作";
            this.gbBasicData.Controls.AddRange(new Control[] { this.chkView, this.chkAdd, this.chkUpdate, this.chkDelete, this.chkExport, this.chkAssign });
            this.gbCustomer.Text = "客户管理";
            this.gbCustomer.Controls.AddRange(new Control[] { this.chkAfterViewCustomer, this.chkNTStarCard });
            this.gbCustomer.Click += new EventHandler(this.GbCustomerClick);
            this.groupBox1.Text = "付款类型";
            this.groupBox1.Controls.AddRange(new Control[] { this.chkFIPayTypeView, this.chkFIPayTypeAdd, this.chkFIPayTypeUpdate, this.chkFIPayTypeDelete });
            this.groupBox2.Text = "付款计划";
            this.groupBox2.Controls.AddRange(new Control[] { this.chkFIPayPlanView, this.chkFIPayPlanAdd, this.chkFIPayPlanUpdate, this.chkFIPayPlanDelete });
            this.groupBox3.Text = "收入类型";
            this.groupBox3.Controls.AddRange(new Control[] { this.chkFIIncomeTypeView, this.chkFIIncomeTypeAdd, this.chkFIIncomeTypeUpdate, this.chkFIIncomeTypeDelete });
            this.groupBox5.Text = "付款明细";
            this.groupBox5.Controls.AddRange(new Control[] { this.chkFIPayDetailAdd, this.chkFIPayDetailUpdate, this.chkFIPayDetailDelete });
            this.groupBox6.Text = "付款对账";
            this.groupBox6.Controls.Add(this.chkFIPaymentCounterOrderUpdate);
            this.groupBox8.Text = "注册网址";
            this.groupBox8.Controls.AddRange(new Control[] { this.chkBIRegUrlView, this.chkBIRegUrlAdd, this.chkBIRegUrlUpdate, this.chkBIRegUrlDelete });
            this.groupBox9.Text = "公告";
            this.groupBox9.Controls.AddRange(new Control[] { this.chkBIUnlinkBulletinView, this.chkBIUnlinkBulletinAdd, this.chkBIUnlinkBulletinUpdate, this.chkBIUnlinkBulletinDelete });
            this.groupBox14.Text = "短信";
            this.groupBox14.Controls.AddRange(new Control[] { this.chkSMSProvide, this.chkSMSListView });
            GroupBox[] groups = { this.gbBasicData, this.gbCustomer, this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox5, this.groupBox6, this.groupBox8, this.groupBox9, this.groupBox14 };
            int[] top = { 6, 6 };
            for (int i = 0; i < groups.Length; i++)
            {
                for (int j = 0; j < groups[i].Controls.Count; j++)
                    groups[i].Controls[j].Location = new Point(8 + j % 2 * 76, 18 + j / 2 * 22);
                groups[i].Size = new Size(162, 24 + (groups[i].Controls.Count + 1) / 2 * 22);
                groups[i].Location = new Point(6 + i % 2 * 170, top[i % 2]);
                top[i % 2] += groups[i].Height + 6;
                this.pnlPermission.Controls.Add(groups[i]);
            }
            // buttons
            this.btnSave.Location = new Point(468, 404);
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.BtnSubmitClick);
            this.btnCancle.Location = new Point(553, 404);
            this.btnCancle.Size = new Size(75, 26);
            this.btnCancle.Text = "取消";
            this.btnCancle.Click += new EventHandler(this.BtnCancleClick);
            // FormRight
            this.ClientSize = new Size(640, 442);
            this.Controls.AddRange(new Control[] { this.label3, this.lbRoleValue, this.lbRoleName, this.txtRoleName, this.lbMemo, this.txtMemoInput, this.lbPermission, this.pnlGroup, this.label6, this.pnlPermission, this.btnSave, this.btnCancle });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRight";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "权限设置";
            this.Load += new EventHandler(this.FormRightLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
