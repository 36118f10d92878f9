using Com.Belvolor.Tools;
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Com.UIGadget;
using Com.SmsEntity;
using Com.SmsGatewayBLL;
using Com.Belvolor.Business.Common;
using Com.XmlBll;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// Description of FormAddPart.
    /// </summary>
    public class FormAddPart : Form
    {
        public string current_id;
        public string current_text;
        /// <summary>
        /// Static, so the last chosen id outlives the form for callers to read.
        /// </summary>
        public static string selectValue = "";
        public string act;
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private TreeView tvPart;
        private TextBox txtCode;
        private Panel panelBottom;
        private Button btnDelete;

        public FormAddPart()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Needs a selected node, otherwise SelectedNode is null. The node's Name holds the unit
        /// id, set as the key in AddTreeNodes.
        /// </summary>
        private void BtnOkClick(object e, EventArgs m)
        {
            current_id = tvPart.SelectedNode.Name;
            current_text = tvPart.SelectedNode.Text;
            selectValue = current_id;
            this.Close();
        }

        private void SetFormLanguage()
        {
            this.Text = Global.GetFormText(this.Name, this.Text);
            Global.SetLanguageForm(this, Global.GetFormText(this.Name, this.Text));
        }

        private void LoadTree()
        {
            // The aliases Code, Name and lvl are the names AddTreeNodes reads when x is "lvl".
            string sql = "select FUnitID Code,FName Name,FLevel lvl,FSectionName from sysunitsection_tree";
            DataTable dt = ZBusinessFacadeFactory.SysFacadeInstance.getRows("Procedure_SqlExec", "FSql", sql + "|1");
            AddTreeNodes(tvPart.Nodes, dt, "lvl");
        }

        /// <summary>
        /// For each row, picks the rows one level deeper. It adds a node only when such a row
        /// carries the same Code as the current row, then recurses into the new node with the whole
        /// table.
        /// </summary>
        private void AddTreeNodes(TreeNodeCollection e, DataTable m, string x)
        {
            DataRow[] kids;
            int lvl = 1;
            foreach (DataRow row in m.Rows)
            {
                if (x == "lvl")
                {
                    // A row at level 2 selects its candidates with the filter "lvl=3".
                    lvl = Convert.ToInt16(row["lvl"]) + 1;
                    kids = m.Select("lvl=" + lvl + "");
                }
                else
                {
                    lvl = Convert.ToInt16(row["FLevel"]);
                    kids = m.Select("FLevel=" + lvl + "");
                }
                foreach (DataRow r in kids)
                {
                    string id, name;

                    if (x == "lvl")
                    {
                        id = r["Code"].ToString();
                        name = r["Name"].ToString();
                    }
                    else
                    {
                        id = r["FUnitID"].ToString();
                        name = r["FName"].ToString();
                    }
                    TreeNode tn;
                    if (row["Code"].ToString() == id)
                    {
                        tn = e.Add(id, name);
                        tn.Expand();
                        AddTreeNodes(tn.Nodes, m, x);
                    }
                }
            }
        }

        /// <summary>
        /// A Tag of "child" adds a department one level below its parent. Any other Tag adds a
        /// company at level 1. Tag must be set, since ToString is called on it.
        /// </summary>
        protected void AddChileNode()
        {
            current_id = tvPart.SelectedNode.Name;
            current_text = tvPart.SelectedNode.Text;

            string level = "";
            //判断是否是公司类别添加
            string flag = tvPart.SelectedNode.Tag.ToString();

            if (flag == "child")
            {
                level = "isnull(FLevel,0)+1";
                if (txtCode.Text.Trim().Length == 0)
                {
                    MessageBox.Show("部门码不能为空！");
                    return;
                }
            }
            else
            {
                level = "1";
                if (txtCode.Text.Trim().Length == 0)
                {
                    MessageBox.Show("公司码不能为空！");
                    return;
                }
            }

            // act "a" inserts a new unit. Any other value updates the unit named by current_id.
            if (act == "a")
            {
                string sql = "";
                string tname = "";

                if (flag == "child")
                {
                    tname = "区域帐套";
                }
                else
                {
                    tname = "公司帐套";
                }
                // The id comes from btnOk.Text and the name from txtCode. Backslashes are doubled
                // because MySQL string literals treat them as escapes, and quotes are doubled.
                // tname and level are constants.
                sql = @"INSERT INTO `sysunitsection` (`FUnitID`, `FName`, `FFatherID`, `FFlag`, `FLevel`, `FCode`, `FUnitLvl`, `FMarkRight`)
                VALUES('" + btnOk.Text.Replace("\\", "\\\\").Replace("'", "''") + "', '" + txtCode.Text.Replace("\\", "\\\\").Replace("'", "''") + "', '" + current_id.Replace("\\", "\\\\").Replace("'", "''") + "', '" + tname + "', " + level + ", 'Fso', '0', '0')";
                // The statement runs through Procedure_SqlExec first. It is then passed to
                // Procedure_System_Upd with the table name before the "|".
                ZBusinessFacadeFactory.SysFacadeInstance.alterRows("Procedure_SqlExec", "FSql", sql + "|1");
                ZBusinessFacadeFactory.SysFacadeInstance.alterRows("Procedure_System_Upd", "Ftblname,Fsql", "sysunitsection|" + sql);

                

                LoadTree();
            }
            else
            {
                Com.SmsEntity.CustomerInfo smsEntity = Com.SmsGatewayBLL.CustomerInfomation.GetEntityObjectInfo(null, current_id);
                smsEntity.FName = btnOk.Text.Trim();
                smsEntity.FCustomerName = txtCode.Text.Trim();
                smsEntity.FMoileNumber = "sys";//帐套类别
                smsEntity.FYghtTreeData = flag;//便于并行判断"sys"

                Com.SmsGatewayBLL.CustomerInfomation.UpdateEntityObjectInfo(smsEntity, null);
                LoadTree();
            }
            // The inputs are cleared only after a save. The early returns keep what was typed.
            btnOk.Text = "";
            txtCode.Text = "";
        }

        private DataTable GetAllotData()
        {
            string portal = "Hmi.Report";
            // Keeps orders with FSearchsign -2, the fixed FFinishDate value, an allot state of at
            // least 20, and an item outside the two excluded names, newest allotment first.
            string strSql = @"select ROW_NUMBER() OVER(ORDER BY o.FForderNumber)  pagenum,o.FForderNumber,o.FDateTime,f.FAllotTime,o.FFinishDate,o.FAllotName,
                        o.FApplyName,o.FCKItemName,o.FNumber,
                       o.FStockName,o.FStockID,f.FAttatch,f.FState
                       from xs_forder o
                        LEFT JOIN xs_forder_allot f on o.FForderNumber=f.FForderNumber 
                            WHERE o.FSearchsign = -2 and FFinishDate='1753-01-01' and f.FState>=20 and   o.FCKItemName not in('外销','研发耗用') order by  FAllotTime desc; ";

            DataTable dt = ZBusinessFacadeFactory.MesFacadeInstance.getRows("Procedure_SqlExec", "FSql", strSql + "|1");

            XmlParam xmlParam = new XmlParam();

            // The column dictionary comes from the sysdatajson rows whose Fcode is the portal
            // name.
            Dictionary<string, string> FPortalDict = CurView.GetDictValueByFSql("select DISTINCT Fjscode FCode,Fjscode  FColumnName,Fjscode FCaption,Fjscode FSourceName from sysdatajson where Fcode = '" + portal + "' ");
            DBTable dBTable;
            dBTable = CurView.GetDBTable(dt, xmlParam, FPortalDict, null, null, "FCKItemName");
            return dBTable;
        }

        private void TvPartAfterSelect(object e, TreeViewEventArgs m)
        {
        }

        private void BtnAddClick(object e, EventArgs m)
        {
        }

        /// <summary>
        /// Refuses while the node has children in the tree, or while IsThereAChild reports the unit
        /// in use, and only then asks for confirmation. Any exception shows the cannot-delete
        /// message.
        /// </summary>
        private void BtnDeleteClick(object e, EventArgs m)
        {
            DataManager dataManager = new DataManager();
            string fUnitID = tvPart.SelectedNode.Name;

            try
            {
                if (tvPart.SelectedNode.Nodes.Count > 0)
                {
                    MessageBox.Show("该单元还有下级单元无法删除!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (dataManager.NewSysBllDataManager().IsThereAChild("sysunitsection", "FUnitID", fUnitID))
                {
                    MessageBox.Show("该单元已被使用无法删除!", "删除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            

                if (DialogResult.Yes == MessageBox.Show("您确定要删除?", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    // Uses the same backslash and quote escaping as the insert.
                    string sql = "Delete from sysunitsection Where FUnitID='" + fUnitID.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    ZBusinessFacadeFactory.SysFacadeInstance.alterRows("Procedure_System_Upd", "Ftblname,Fsql", "sysunitsection|" + sql);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("当前单元不可以删除!");
            }
        }

        private void TvPartNodeMouseClick(object e, TreeNodeMouseClickEventArgs m)
        {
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
            this.tvPart = new TreeView();
            this.panelBottom = new Panel();
            this.txtCode = new TextBox();
            this.btnOk = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();

            this.tvPart.Dock = DockStyle.Fill;
            this.tvPart.HideSelection = false;
            this.tvPart.AfterSelect += new TreeViewEventHandler(this.TvPartAfterSelect);
            this.tvPart.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TvPartNodeMouseClick);

            this.txtCode.Location = new Point(8, 10);
            this.txtCode.Size = new Size(120, 21);
            this.btnOk.Location = new Point(136, 8);
            this.btnOk.Size = new Size(70, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnDelete.Location = new Point(212, 8);
            this.btnDelete.Size = new Size(70, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.BtnDeleteClick);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Height = 42;
            this.panelBottom.Controls.Add(this.txtCode);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Controls.Add(this.btnDelete);

            this.ClientSize = new Size(292, 420);
            this.Controls.Add(this.tvPart);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormAddPart";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择部门";
            this.ResumeLayout(false);
        }
    }
}
