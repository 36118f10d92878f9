/*
 * Holds the send-page fields of FormSms and the recipient tree. BindTreeView rebuilds tvCustomer
 * as 通讯录, then 客户, then one node per customer category from the Param_Cust parameters, each node
 * holding its customers. The Tag tells the levels apart: 客户 on that node, the category name on
 * category nodes, and an id,mobile pair on customer nodes. The 通讯录 root has no Tag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using GemBox.ExcelLite;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.Server.AppCode.DAO;



namespace Com.TELMEBEX.Forms.Sms
{
    public partial class FormSms : System.Windows.Forms.Form
    {
        #region 变量

        private int intSendMode;
        private int FontSizeScape = 0;

        #endregion

        #region 页面布局

        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.LinkLabel linkSet;
        private System.Windows.Forms.Label lblTxtCount;
        private System.Windows.Forms.TextBox txtSMSContentMulti;
        private System.Windows.Forms.Button btnMultiSubmit;
        private System.Windows.Forms.ImageList imgTreeHRMenu;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Label linkSmsOptDes;
        private System.Windows.Forms.GroupBox gbHelpCenter;
        private System.Windows.Forms.Button btnSelect2Link;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSearch;
        private Label lblCustomer;
        private System.Windows.Forms.TextBox txtSearchDimCus;
        private TextBox txtReceiveMobileMulti;
        private System.Windows.Forms.Button btnReceiverList;
        private System.Windows.Forms.GroupBox gbTradeMedia;
        private System.Windows.Forms.GroupBox gbhel;
        #endregion

        #region 初始化界面布局
        /// <summary>
        /// 多行查询界面配置
        /// </summary>
        private void LoadQueryForm()
        { }
        /// <summary>
        /// 展示新建彩信界面
        /// </summary>
        /// <param name="serial">序列号</param>
        private void ShowMultisForm(string serial)
        {
        }
        #endregion

        #region 短信内容处理

        /// <summary>
        /// 校验手机号码的真伪
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool IsMobileValid(string input)
        {

            return true;
        }

        /// <summary>
        /// 校验手机号码
        /// </summary>
        /// <returns></returns>
        private bool CheckMobileFile()
        { return true; }
        #endregion

        #region 页面按钮操作

        /// <summary>
        /// 初始化多行彩信联系人列表: 通讯录, under it 客户, the categories (Tag the category) and
        /// their customers (Tag "id,mobile").
        /// </summary>
        private void BindTreeView()
        {
            // Clearing first keeps repeated calls from stacking a second copy of the tree.
            tvCustomer.Nodes.Clear();
            TreeNode cust = tvCustomer.Nodes.Add("通讯录").Nodes.Add("客户");
            cust.Tag = "客户";
            foreach (DataRow category in new SysParamService().GetParamList(ParamEnum.Param_Cust).Rows)
            {
                // The node text is the PARAMNAME, and the query below matches Customer.Category
                // against it. A customer appears only when its Category matches that name.
                TreeNode node = cust.Nodes.Add(category["PARAMNAME"].ToString());
                node.Tag = node.Text;
                // This runs one query per category, and a category with no customers still gets an
                // empty node. The Tag is built by string concatenation, so Id 12 with a null
                // Mobile gives "12,".
                foreach (DataRow row in new DataOperator().ExecuteDataTable("select Id, UnitName, Mobile from Customer where Category = @p0 order by Id", node.Text).Rows)
                    node.Nodes.Add(row["UnitName"].ToString()).Tag = row["Id"] + "," + row["Mobile"];
            }
            // Opens every level, down to each customer node.
            tvCustomer.ExpandAll();
        }

        /// <summary>
        /// dgv查询客户信息
        /// </summary>
        private void dgvSelectCustomer()
        { }

        #endregion

    }
}
