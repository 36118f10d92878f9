/*
 * Edits one numbering record. On load, the first row of sysnumber fills the boxes, the sample-name
 * label and the enabled button. Save joins the edited values and a date taken from the database
 * with "|" and writes them through Procedure_Number under a matching field list. It then confirms
 * and closes. Cancel and Close only close the form.
 */
using Com.Belvolor.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.XmlBll;
using Microsoft.Win32;
using Com.UIGadget;
using Com.Belvolor.Database;
using Com.SmsEntity;
using Com.SmsGatewayBLL;




namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// Description of DBForm.
    /// </summary>
    public class DBForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblNumber;
        private Label lblSampleId;
        private Label lblJson;
        private TextBox txtNumber;
        private Button btnSave;
        private TextBox txtSampleId;
        private TextBox txtJson;
        private TextBox txtOrder;
        private TextBox txtName;
        private Button btnCancel;
        private Button btnClose;
        private RadioButton rdoEnabled;
        private Label lblOrder;
        private Label lblName;
        private Label lblSampleName;
        private Label lblTitle;
        private GroupBox grpNumber;

        public DBForm()
        {
            InitializeComponent();
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            // Empty or non-numeric text in the number or order box stops the save with a message,
            // before any database call.
            int Number, forder;
            if (!int.TryParse(txtNumber.Text, out Number) || !int.TryParse(txtOrder.Text, out forder))
            {
                MessageBox.Show("编号和顺序须为整数！");
                return;
            }
            string sname = lblSampleName.Text;
            string sid = txtSampleId.Text;
            string fjson = txtJson.Text;
            string tname = txtName.Text;

            // The current date comes from the database through Procedure_SqlExec rather than the
            // local clock.
            string fadd_time = Com.Belvolor.Business.Common.ZBusinessFacadeFactory.getCommonFacadeInstance().getRows("Procedure_SqlExec", "FSql", "Select CURRENT_DATE()|1");


            // The eight values follow the order of the eight names on the next line. For example,
            // number 5, order 2 and enabled give "5|sname|sid|fjson|2|date|tname|1". No box value
            // may contain "|", or later fields would shift.
            string values = Number + "|" + sname + "|" + sid + "|" + fjson + "|" + forder + "|" + fadd_time + "|" +
                tname + "|" + (rdoEnabled.Checked ? 1 : 0);
            Com.Belvolor.Business.Common.ZBusinessFacadeFactory.getCommonFacadeInstance().alterRows("Procedure_Number", "fNumber,fSampleName,fSampleID, fjson,FFormOrder,fadd_time,tname,fenabled", values);
            MessageBox.Show("修改成功");
            this.Close();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void DBFormLoad(object sender, EventArgs e)
        {
            LoadField();
        }

        /// <summary>
        /// Fills the boxes from the stored numbering row; the sample name is shown, not edited.
        /// </summary>
        private void LoadField()
        {
            System.Data.DataTable dt = Com.Belvolor.Business.Common.ZBusinessFacadeFactory.SysFacadeInstance.getRows("Procedure_SqlExec", "FSql", "select fNumber,fSampleName,fSampleID,fjson,FFormOrder,tname,fenabled from sysnumber|1");
            // With no row, the boxes keep their empty designer values.
            if (dt.Rows.Count == 0)
                return;
            txtNumber.Text = dt.Rows[0]["fNumber"].ToString();
            lblSampleName.Text = dt.Rows[0]["fSampleName"].ToString();
            txtSampleId.Text = dt.Rows[0]["fSampleID"].ToString();
            txtJson.Text = dt.Rows[0]["fjson"].ToString();
            txtOrder.Text = dt.Rows[0]["FFormOrder"].ToString();
            txtName.Text = dt.Rows[0]["tname"].ToString();
            // Only a stored value of exactly 1 checks the enabled button.
            rdoEnabled.Checked = Convert.ToInt32(dt.Rows[0]["fenabled"]) == 1;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.Close();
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
            this.grpNumber = new GroupBox();
            this.lblTitle = new Label();
            this.lblNumber = new Label();
            this.txtNumber = new TextBox();
            this.lblSampleName = new Label();
            this.lblSampleId = new Label();
            this.txtSampleId = new TextBox();
            this.lblJson = new Label();
            this.txtJson = new TextBox();
            this.lblOrder = new Label();
            this.txtOrder = new TextBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.rdoEnabled = new RadioButton();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(16, 22);
            this.lblTitle.Text = "编号设置";
            this.lblSampleName.AutoSize = true;
            this.lblSampleName.Location = new Point(120, 22);
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new Point(16, 52);
            this.lblNumber.Text = "编号";
            this.txtNumber.Location = new Point(90, 48);
            this.txtNumber.Size = new Size(200, 21);
            this.lblSampleId.AutoSize = true;
            this.lblSampleId.Location = new Point(16, 82);
            this.lblSampleId.Text = "样本ID";
            this.txtSampleId.Location = new Point(90, 78);
            this.txtSampleId.Size = new Size(200, 21);
            this.lblJson.AutoSize = true;
            this.lblJson.Location = new Point(16, 112);
            this.lblJson.Text = "JSON";
            this.txtJson.Location = new Point(90, 108);
            this.txtJson.Size = new Size(200, 21);
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new Point(16, 142);
            this.lblOrder.Text = "顺序";
            this.txtOrder.Location = new Point(90, 138);
            this.txtOrder.Size = new Size(200, 21);
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(16, 172);
            this.lblName.Text = "名称";
            this.txtName.Location = new Point(90, 168);
            this.txtName.Size = new Size(200, 21);
            this.rdoEnabled.AutoSize = true;
            this.rdoEnabled.Location = new Point(90, 198);
            this.rdoEnabled.Text = "启用";

            this.grpNumber.Location = new Point(12, 8);
            this.grpNumber.Size = new Size(310, 228);
            this.grpNumber.Controls.Add(this.lblTitle);
            this.grpNumber.Controls.Add(this.lblSampleName);
            this.grpNumber.Controls.Add(this.lblNumber);
            this.grpNumber.Controls.Add(this.txtNumber);
            this.grpNumber.Controls.Add(this.lblSampleId);
            this.grpNumber.Controls.Add(this.txtSampleId);
            this.grpNumber.Controls.Add(this.lblJson);
            this.grpNumber.Controls.Add(this.txtJson);
            this.grpNumber.Controls.Add(this.lblOrder);
            this.grpNumber.Controls.Add(this.txtOrder);
            this.grpNumber.Controls.Add(this.lblName);
            this.grpNumber.Controls.Add(this.txtName);
            this.grpNumber.Controls.Add(this.rdoEnabled);

            this.btnSave.Location = new Point(84, 246);
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.BtnSaveClick);
            this.btnCancel.Location = new Point(166, 246);
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            this.btnClose.Location = new Point(248, 246);
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.BtnCloseClick);

            this.ClientSize = new Size(336, 284);
            this.Controls.Add(this.grpNumber);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编号设置";
            this.Load += new EventHandler(this.DBFormLoad);
            this.ResumeLayout(false);
        }
    }
}
