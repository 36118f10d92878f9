/*
 * Lets the user give a count and an amount to customers picked from a list and saves them into the
 * rows of diaodu's sample table. Loading fills diaodu, binds dgvDivide to its SampleDt and dgvUser
 * to its customer list, and hands SampleDt to an open form found by customerFormName. Clicking a
 * customer cell adds a column named by that customer's id to SampleDt and appends the id to
 * selectedIds. Saving needs that list to be non-empty. It writes the boxes' values into the rows
 * that match each selected customer and passes the first of them to diaodu.updateDiaodu. When no
 * update fails, frmwaitdata is shown with an XML parameter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Com.Belvolor.Database;
using Com.Belvolor.Tools;
using Com.XmlBll;

namespace Com.TELMEBEX.Forms.Sms
  {
    /// <summary>
    /// Description of FormDivide.
    /// </summary>
    public class FormDivide : Form
      {
        /// <summary>
        /// Holds the state every handler shares: loading fills it, the click handler adds columns
        /// to its SampleDt, and saving edits that table's rows.
        /// </summary>
        private DiaoduScript diaodu = new DiaoduScript();
        /// <summary>
        /// Comma-joined ids of clicked customers, e.g. "7", then "7,9". A second click on the same
        /// customer appends its id again.
        /// </summary>
        private string selectedIds = "";
        private string gridKeyField = "";
        /// <summary>
        /// A form open under this name is cast to FormSmsCst and given the sample table.
        /// </summary>
        private string customerFormName = "sms.cst";
        private System.ComponentModel.IContainer components;
        private Label lblCustomer;
        private Button btnSave;
        private Label lblCount;
        private Label lblAmount;
        private TextBox txtSearch;
        private TextBox txtRemark;
        private DataGridView dgvDivide;
        private Label lblSearch;
        private DataGridView dgvUser;
        private GroupBox grpUser;
        private Label lblRemark;
        private TextBox txtCount;
        private Label lblTip;
        private TextBox txtAmount;
        private Panel panelBottom;
        private GroupBox grpDivide;
        private GroupBox grpInput;
        private SplitContainer splitMain;
        private Button btnCancel;
        private Button btnRefresh;
        private Panel panelTop;
        private Panel panelButtons;

        public FormDivide()
          {
            this.InitializeComponent();
          }

        /// <summary>
        /// The Refresh button is also wired here, so refreshing repeats the whole load. The body
        /// runs only when frmwait.show() returns true, and frmwait.hide() runs in finally even when
        /// a step throws. Only ThreadAbortException is caught.
        /// </summary>
        private void FormDivideLoad(object sender, EventArgs e)
          {
            if (frmwait.show())
              {
                try
                  {
                    // The grid bind, the customer list and SampleDt below are all read from diaodu
                    // after this call.
                    diaodu.SampleCustomerList(UserVar.GetYghtTreeData);
                    BindDivideGrid();
                    dgvUser.DataSource = diaodu.CustomerList();
                    DataTable dt = diaodu.SampleDt;

                    Form checkingForm = Tools.FindOpenForm(this.customerFormName);
                    if (checkingForm != null)
                      {
                        ((FormSmsCst)checkingForm).SampleCustomerList = dt;
                      }
                  }
                catch (ThreadAbortException) { }
                finally
                  {
                    frmwait.hide();
                  }
              }
          }

        /// <summary>
        /// Rebuilds dgvDivide over SampleDt, so it runs after loading and after each new customer
        /// column. The row height is read before setDataGridViewFormat runs, and that earlier value
        /// goes to setDataGridView. Errors are shown in a message box, not rethrown.
        /// </summary>
        private void BindDivideGrid()
          {
            try
              {
                int defaultRowHeight = dgvDivide.RowTemplate.Height;
                ImageDataGridView.setDataGridViewFormat(ref dgvDivide, false, 0, 12f);
                ImageDataGridView.setDataGridView(ref dgvDivide, gridKeyField, "FSourceID,FCustomerId,FCustomerName",
                 (diaodu.SampleDt), dgvDivide.DefaultCellStyle.Font, defaultRowHeight);

                Tools.FormatGridStyle(dgvDivide);//数据GRID样式
                ImageDataGridView.addDataGridViewColumn(dgvDivide, "FSourceID", "", "FSourceID", "String", 20, true);
                ImageDataGridView.addDataGridViewColumn(dgvDivide, "FCustomerId", "", "FCustomerId", "String", 20, true);
                ImageDataGridView.addDataGridViewColumn(dgvDivide, "FCustomerName", "姓名", "FCustomerName", "String", 160, true);
              }
            catch (Exception datex) { MessageBox.Show(datex.Message); }
          }

        /// <summary>
        /// Records a clicked customer and gives SampleDt one count column named by that id and
        /// captioned with the customer name. Any exception is swallowed, so a click on a row
        /// without these cells does nothing visible.
        /// </summary>
        protected void DgvUserCellContentClick(object sender, DataGridViewCellEventArgs e)
          {
            try
              {
                string id = dgvUser.CurrentRow.Cells["FCustomerId"].Value.ToString();
                string name = dgvUser.CurrentRow.Cells["FCustomerName"].Value.ToString();
                if (string.IsNullOrEmpty(selectedIds) || selectedIds == null)
                  {
                    selectedIds = id;
                  }
                else
                  {
                    selectedIds = selectedIds + "," + id;
                  }
                // A customer's column is added only once, so a repeated click keeps the first
                // caption while selectedIds still grows.
                if (diaodu.SampleDt.Columns.Contains(id) == false)
                  {
                    diaodu.SampleDt.Columns.Add(id, typeof(int));
                    diaodu.SampleDt.Columns[id].Caption = name;
                  }

                BindDivideGrid();

              }
            catch (Exception) { }
          }

        /// <summary>
        /// Exceptions from Tools.SetDataGridViewRowNum are dropped so that painting the grid goes
        /// on.
        /// </summary>
        protected void DgvUserRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
          {
            try
              {
                Tools.SetDataGridViewRowNum(sender, e);
              }
            catch (Exception) { }
          }

        private void BtnCancelClick(object sender, EventArgs e)
          {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
          }

        private void BtnSaveClick(object sender, EventArgs e)
          {

            bool YN = false;
            // selectedIds is filled only by cell-content clicks, so a save with rows merely
            // selected stops here.
            if (string.IsNullOrEmpty(selectedIds))
              {
                MessageBox.Show("接收客户段没有对应客户!");
                return;
              }

            DataTable checkingDT = diaodu.SampleDt;
            if (checkingDT.Rows.Count == 0)
              {
                MessageBox.Show("请选择客户!");
                return;
              }


            // Gathers the ColumnName of each column whose caption ends in "省区", each followed by a
            // comma. Captions "X省区" on column c1 and "Y省区" on c2 give "c1,c2,". A caption of only
            // those two characters is left out, since its length must exceed 2.
            string strColumns = "";
            for (int i = 0; i < checkingDT.Columns.Count; i++)
              {
                string colName = checkingDT.Columns[i].Caption;
                if (colName.Length > 2 && colName.Substring(colName.Length - 2, 2) == "省区")
                  {
                    strColumns = strColumns + checkingDT.Columns[i].ColumnName + ",";
                  }

              }
            for (int i = 0; i < dgvUser.SelectedRows.Count; i++)
              {
                string strCustomerID = dgvUser.SelectedRows[i].Cells[0].Value.ToString();
                // The leading comma makes the test match whole ids. ",12,3," contains ",3," for id
                // 3 but not ",2," for id 2.
                if (("," + strColumns).Contains("," + strCustomerID + ","))
                  {
                    continue;
                  }
                // Quotes in the id are doubled so it stays one literal in the filter. A selected
                // customer with no matching FSourceID row is passed over.
                DataRow[] rows = checkingDT.Select(" FSourceID='" + strCustomerID.Replace("'", "''") + "' ");
                if (rows.Length > 0)
                  {
                    // A customer selected without a click on its cell content gets its column here,
                    // as the click gives it.
                    if (checkingDT.Columns.Contains(strCustomerID) == false)
                      {
                        checkingDT.Columns.Add(strCustomerID, typeof(int)).Caption = dgvUser.SelectedRows[i].Cells["FCustomerName"].Value.ToString();
                      }
                    foreach (DataRow dr in rows)
                      {
                        // A blank count or amount box is set to "0" or "0.00" before conversion,
                        // so the default also shows in the box.
                        if (txtCount.Text.Trim() == "")
                          {
                            txtCount.Text = "0";
                          }
                        if (txtAmount.Text.Trim().Length == 0)
                          {
                            txtAmount.Text = "0.00";
                          }
                        dr[strCustomerID] = txtCount.Text.Trim().ToInt();
                        dr["FCZJE"] = txtAmount.Text.Trim().ToDouble();
                        dr["FCreateComputer"] = UserVar.ComputerName;
                      }
                    // Only rows[0] is passed to updateDiaodu, though every matching row was edited
                    // in memory. The first failed update stops the loop.
                    EconResult result = diaodu.updateDiaodu(rows[0]);
                    if (!result.IsOk)
                      {
                        YN = true;
                        break;
                      }
                  }

              }
            // The success branch also runs when no selected row matched and nothing was updated.
            if (YN)
              {
                MessageBox.Show("保存失败!请检查数据!");
              }
            else
              {
                MessageBox.Show("保存成功!");
                // One Attribute element names XsSamplePayGl as table and form, FSourceID as the id
                // field, and an empty where clause. Its XML text goes to frmwaitdata.show.
                XmlParam xmlParam = new XmlParam();
                System.Xml.XmlElement elemAttr = xmlParam.AddNodeToTop("Attribute");

                xmlParam.AddNodeAttribute(elemAttr, "tabname", "XsSamplePayGl");
                xmlParam.AddNodeAttribute(elemAttr, "form", "XsSamplePayGl");
                xmlParam.AddNodeAttribute(elemAttr, "ids", "FSourceID");
                xmlParam.AddNodeAttribute(elemAttr, "wheresql", "");
                string xmlString = xmlParam.xml;
                frmwaitdata.show(xmlString, 3, "", "XsSamplePayGl");
              }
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
        /// dgvUser is read-only, full-row select and has no new-row line, so SelectedRows in
        /// BtnSaveClick holds whole customer rows.
        /// </summary>
        private void InitializeComponent()
          {
            this.components = new System.ComponentModel.Container();
            this.splitMain = new SplitContainer();
            this.grpUser = new GroupBox();
            this.dgvUser = new DataGridView();
            this.panelTop = new Panel();
            this.lblSearch = new Label();
            this.txtSearch = new TextBox();
            this.grpDivide = new GroupBox();
            this.dgvDivide = new DataGridView();
            this.grpInput = new GroupBox();
            this.lblCustomer = new Label();
            this.lblCount = new Label();
            this.txtCount = new TextBox();
            this.lblAmount = new Label();
            this.txtAmount = new TextBox();
            this.lblRemark = new Label();
            this.txtRemark = new TextBox();
            this.panelBottom = new Panel();
            this.lblTip = new Label();
            this.panelButtons = new Panel();
            this.btnRefresh = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(8, 9);
            this.lblSearch.Text = "查找";
            this.txtSearch.Location = new Point(48, 5);
            this.txtSearch.Size = new Size(160, 21);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 32;
            this.panelTop.Controls.Add(this.txtSearch);
            this.panelTop.Controls.Add(this.lblSearch);

            this.dgvUser.Dock = DockStyle.Fill;
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.ReadOnly = true;
            this.dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.CellContentClick += new DataGridViewCellEventHandler(this.DgvUserCellContentClick);
            this.dgvUser.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DgvUserRowPostPaint);

            this.grpUser.Dock = DockStyle.Fill;
            this.grpUser.Text = "客户";
            this.grpUser.Controls.Add(this.dgvUser);
            this.grpUser.Controls.Add(this.panelTop);

            this.dgvDivide.Dock = DockStyle.Fill;
            this.dgvDivide.AllowUserToAddRows = false;

            this.grpDivide.Dock = DockStyle.Fill;
            this.grpDivide.Text = "分配";
            this.grpDivide.Controls.Add(this.dgvDivide);

            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.SplitterDistance = 260;
            this.splitMain.Panel1.Controls.Add(this.grpUser);
            this.splitMain.Panel2.Controls.Add(this.grpDivide);

            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new Point(12, 22);
            this.lblCustomer.Text = "分配数量及金额";
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(150, 22);
            this.lblCount.Text = "数量";
            this.txtCount.Location = new Point(190, 18);
            this.txtCount.Size = new Size(80, 21);
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new Point(290, 22);
            this.lblAmount.Text = "金额";
            this.txtAmount.Location = new Point(330, 18);
            this.txtAmount.Size = new Size(100, 21);
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new Point(450, 22);
            this.lblRemark.Text = "备注";
            this.txtRemark.Location = new Point(490, 18);
            this.txtRemark.Size = new Size(200, 21);

            this.grpInput.Dock = DockStyle.Top;
            this.grpInput.Height = 52;
            this.grpInput.Controls.Add(this.lblCustomer);
            this.grpInput.Controls.Add(this.lblCount);
            this.grpInput.Controls.Add(this.txtCount);
            this.grpInput.Controls.Add(this.lblAmount);
            this.grpInput.Controls.Add(this.txtAmount);
            this.grpInput.Controls.Add(this.lblRemark);
            this.grpInput.Controls.Add(this.txtRemark);

            this.btnRefresh.Location = new Point(6, 7);
            this.btnRefresh.Size = new Size(75, 26);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.FormDivideLoad);
            this.btnSave.Location = new Point(87, 7);
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.BtnSaveClick);
            this.btnCancel.Location = new Point(168, 7);
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);

            this.panelButtons.Dock = DockStyle.Right;
            this.panelButtons.Width = 252;
            this.panelButtons.Controls.Add(this.btnRefresh);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Controls.Add(this.btnCancel);

            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(12, 14);
            this.lblTip.Text = "选择客户后填写数量和金额";

            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Height = 40;
            this.panelBottom.Controls.Add(this.lblTip);
            this.panelBottom.Controls.Add(this.panelButtons);

            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.grpInput);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormDivide";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户分配";
            this.Load += new EventHandler(this.FormDivideLoad);
            this.ResumeLayout(false);
          }
      }
  }
