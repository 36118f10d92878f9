/*
 * Shows the unit tree read from sysunitsection_tree and lets the user pick, add or delete a unit.
 * The tree is loaded in the constructor and again after each add or delete. Picking copies the
 * selected node's id and text to current_id, current_text and the static selectValue, then closes.
 * Adding inserts a sysunitsection row under the selected node through Procedure_System_Upd.
 * Deleting removes a leaf unit that IsThereAChild does not report as used.
 */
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
        /// <summary>
        /// The selected unit's id and text, set by picking and by AddChileNode, for the caller to
        /// read after the form closes.
        /// </summary>
        public string current_id;
        public string current_text;
        /// <summary>
        /// Static, so the last picked id stays readable after the form is gone.
        /// </summary>
        public static string selectValue = "";
        /// <summary>
        /// The Add button sets "a", which makes AddChileNode insert. Any other value takes its
        /// update path.
        /// </summary>
        public string act;
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private TreeView tvPart;
        private TextBox txtCode;
        private TextBox txtName;
        private Button btnAdd;
        private Label lblCode;
        private Label lblName;
        private Panel panelBottom;
        private Button btnDelete;

        public FormAddPart()
        {
            InitializeComponent();
            LoadTree();
            SetFormLanguage();
        }

        /// <summary>
        /// Does nothing until a node is selected. The node's Name holds the unit id, set as the key
        /// in AddTreeNodes.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (tvPart.SelectedNode == null)
                return;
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
            // The aliases Code, Name and lvl are the names AddTreeNodes reads when levelColumn is "lvl".
            string sql = "select FUnitID Code,FName Name,FLevel lvl,FFatherID,FSectionName from sysunitsection_tree";
            DataTable dt = ZBusinessFacadeFactory.SysFacadeInstance.getRows("Procedure_SqlExec", "FSql", sql + "|1");
            tvPart.Nodes.Clear();
            AddTreeNodes(tvPart.Nodes, dt, "lvl");
        }

        /// <summary>
        /// Adds the rows in the order of their level, each under the node of its parent id
        /// (FFatherID) once that node is in the tree, otherwise at the top. A node's Name is the unit
        /// id; its Tag is "child" (adding under it makes a department), at level 0 "" (adding under
        /// it makes a company).
        /// </summary>
        private void AddTreeNodes(TreeNodeCollection nodes, DataTable dt, string levelColumn)
        {
            int lvl = 1;
            // Sorting by level puts parents before their children, so each parent node already
            // exists when Find looks for it.
            foreach (DataRow r in dt.Select("", levelColumn == "lvl" ? "lvl" : "FLevel"))
            {
                string id, name;

                if (levelColumn == "lvl")
                {
                    id = r["Code"].ToString();
                    name = r["Name"].ToString();
                    lvl = Convert.ToInt16(r["lvl"]);
                }
                else
                {
                    id = r["FUnitID"].ToString();
                    name = r["FName"].ToString();
                    lvl = Convert.ToInt16(r["FLevel"]);
                }
                string pid = r["FFatherID"].ToString();
                // Find searches every depth for a node whose Name equals the parent id and takes
                // the first. An empty or unfound id puts the node at the top.
                TreeNode[] parent = pid.Length == 0 ? new TreeNode[0] : nodes.Find(pid, true);
                TreeNode tn = (parent.Length > 0 ? parent[0].Nodes : nodes).Add(id, name);
                // For example, level 0 gives Tag "" and level 2 gives "child".
                tn.Tag = lvl > 0 ? "child" : "";
                if (parent.Length > 0)
                    parent[0].Expand();
            }
        }

        /// <summary>
        /// Needs a selected node and a non-empty code box; the name box may be empty. The selected
        /// node's Tag decides whether a department or a company is added.
        /// </summary>
        protected void AddChileNode()
        {
            if (tvPart.SelectedNode == null)
                return;
            current_id = tvPart.SelectedNode.Name;
            current_text = tvPart.SelectedNode.Text;

            string level = "";
            //判断是否是公司类别添加
            string flag = tvPart.SelectedNode.Tag.ToString();

            if (flag == "child")
            {
                // The level is the selected unit's highest FLevel plus one, worked out by the
                // database when the insert runs. A parent at level 2 gives 3. No matching row
                // gives 0 + 1 = 1.
                level = "(select ifnull(max(FLevel),0)+1 from sysunitsection where FUnitID='" + current_id.Replace("\\", "\\\\").Replace("'", "''") + "')";
                if (txtCode.Text.Trim().Length == 0)
                {
                    MessageBox.Show("部门码不能为空！");
                    return;
                }
            }
            else
            {
                // A new company gets level 1, so after reloading its Tag is "child" and adding
                // under it makes a department.
                level = "1";
                if (txtCode.Text.Trim().Length == 0)
                {
                    MessageBox.Show("公司码不能为空！");
                    return;
                }
            }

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
                // The id comes from txtCode and the name from txtName. Backslashes are doubled
                // because MySQL string literals treat them as escapes, and quotes are doubled.
                // tname is a constant; level is 1 or the parent's level + 1.
                sql = @"INSERT INTO `sysunitsection` (`FUnitID`, `FName`, `FFatherID`, `FFlag`, `FLevel`, `FCode`, `FUnitLvl`, `FMarkRight`)
                VALUES('" + txtCode.Text.Replace("\\", "\\\\").Replace("'", "''") + "', '" + txtName.Text.Replace("\\", "\\\\").Replace("'", "''") + "', '" + current_id.Replace("\\", "\\\\").Replace("'", "''") + "', '" + tname + "', " + level + ", 'Fso', '0', '0')";
                // The statement runs through Procedure_System_Upd with the table name before the "|".
                ZBusinessFacadeFactory.SysFacadeInstance.alterRows("Procedure_System_Upd", "Ftblname,Fsql", "sysunitsection|" + sql);

                

                LoadTree();
            }
            else
            {
                // Loads the CustomerInfo for current_id, overwrites four of its fields from the
                // boxes and the Tag, and writes it back.
                Com.SmsEntity.CustomerInfo smsEntity = Com.SmsGatewayBLL.CustomerInfomation.GetEntityObjectInfo(null, current_id);
                smsEntity.FName = txtName.Text.Trim();
                smsEntity.FCustomerName = txtCode.Text.Trim();
                smsEntity.FMoileNumber = "sys";//帐套类别
                smsEntity.FYghtTreeData = flag;//便于并行判断"sys"

                Com.SmsGatewayBLL.CustomerInfomation.UpdateEntityObjectInfo(smsEntity, null);
                LoadTree();
            }
            // The boxes are cleared only after an insert or update, not when validation returned
            // early.
            txtName.Text = "";
            txtCode.Text = "";
        }

        /// <summary>
        /// Reads xs_forder rows left-joined to xs_forder_allot, numbered by FForderNumber and
        /// listed newest FAllotTime first. It keeps rows with FSearchsign -2, a fixed finish date,
        /// FState of at least 20 and an item name outside the two excluded ones. The result is then
        /// reshaped by CurView.GetDBTable.
        /// </summary>
        private DataTable GetAllotData()
        {
            string portal = "Hmi.Report";
            string strSql = @"select ROW_NUMBER() OVER(ORDER BY o.FForderNumber)  pagenum,o.FForderNumber,o.FDateTime,f.FAllotTime,o.FFinishDate,o.FAllotName,
                        o.FApplyName,o.FCKItemName,o.FNumber,
                       o.FStockName,o.FStockID,f.FAttatch,f.FState
                       from xs_forder o
                        LEFT JOIN xs_forder_allot f on o.FForderNumber=f.FForderNumber 
                            WHERE o.FSearchsign = -2 and FFinishDate='1753-01-01' and f.FState>=20 and   o.FCKItemName not in('外销','研发耗用') order by  FAllotTime desc; ";

            DataTable dt = ZBusinessFacadeFactory.MesFacadeInstance.getRows("Procedure_SqlExec", "FSql", strSql + "|1");

            XmlParam xmlParam = new XmlParam();

            // Each distinct Fjscode of the "Hmi.Report" portal serves as code, column name,
            // caption and source name at once.
            Dictionary<string, string> FPortalDict = CurView.GetDictValueByFSql("select DISTINCT Fjscode FCode,Fjscode  FColumnName,Fjscode FCaption,Fjscode FSourceName from sysdatajson where Fcode = '" + portal + "' ");
            return CurView.GetDBTable(dt, xmlParam, FPortalDict, null, null, "FCKItemName");
        }

        private void TvPartAfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            act = "a";
            AddChileNode();
        }

        /// <summary>
        /// With no node selected, the first access throws and the catch below shows its message.
        /// Units with child nodes are refused before the database check and the confirmation.
        /// </summary>
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            DataManager dataManager = new DataManager();

            try
            {
                string fUnitID = tvPart.SelectedNode.Name;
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
                    string sql = "Delete from sysunitsection Where FUnitID='" + fUnitID.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    ZBusinessFacadeFactory.SysFacadeInstance.alterRows("Procedure_System_Upd", "Ftblname,Fsql", "sysunitsection|" + sql);
                    LoadTree();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("当前单元不可以删除!");
            }
        }

        private void TvPartNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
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

        /// <summary>
        /// HideSelection is off so the picked node stays highlighted while focus is in the text
        /// boxes or buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvPart = new TreeView();
            this.panelBottom = new Panel();
            this.txtCode = new TextBox();
            this.txtName = new TextBox();
            this.btnAdd = new Button();
            this.lblCode = new Label();
            this.lblName = new Label();
            this.btnOk = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();

            this.tvPart.Dock = DockStyle.Fill;
            this.tvPart.HideSelection = false;
            this.tvPart.AfterSelect += new TreeViewEventHandler(this.TvPartAfterSelect);
            this.tvPart.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TvPartNodeMouseClick);

            // the new unit's code (its id) and name
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(8, 13);
            this.lblCode.Text = "编码";
            this.txtCode.Location = new Point(40, 10);
            this.txtCode.Size = new Size(90, 21);
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(136, 13);
            this.lblName.Text = "名称";
            this.txtName.Location = new Point(168, 10);
            this.txtName.Size = new Size(114, 21);
            this.btnAdd.Location = new Point(60, 40);
            this.btnAdd.Size = new Size(70, 25);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.BtnAddClick);
            this.btnOk.Location = new Point(136, 40);
            this.btnOk.Size = new Size(70, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnDelete.Location = new Point(212, 40);
            this.btnDelete.Size = new Size(70, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.BtnDeleteClick);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Height = 72;
            this.panelBottom.Controls.Add(this.lblCode);
            this.panelBottom.Controls.Add(this.txtCode);
            this.panelBottom.Controls.Add(this.lblName);
            this.panelBottom.Controls.Add(this.txtName);
            this.panelBottom.Controls.Add(this.btnAdd);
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
