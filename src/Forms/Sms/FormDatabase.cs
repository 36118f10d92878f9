/*
 * Shows, read-only, the Customer row whose Mobile equals a given number. The constructor only sets
 * the title. SetCustomerInfo fills the boxes, or clears them and shows a red notice when no
 * customer matches.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// 客户资料: the customer whose mobile a record went to.
    /// </summary>
    public class FormDatabase : Form
    {
        /// <summary>
        /// These names are also the aliases read back in SetCustomerInfo and the suffix of each box
        /// name, txt plus the field.
        /// </summary>
        private static readonly string[] fields = { "UnitName", "Contact", "Mobile", "Address", "Category", "Birthday" };
        private static readonly string[] captions = { "单位名称", "联系人", "手机", "地址", "分类", "生日" };
        private TextBox[] boxes = new TextBox[fields.Length];
        private Label lblMsg;

        public FormDatabase(string mobile)
        {
            InitializeComponent();
            this.Text = "客户资料 " + mobile;
        }

        /// <summary>
        /// Shows the customer of that mobile, or says that none has it.
        /// </summary>
        public void SetCustomerInfo(string mobile)
        {
            // Birthday is aliased to its own name so the lookup by fields[i] finds the formatted
            // column; with several matches only the first row is shown.
            DataTable dt = new DataOperator().ExecuteDataTable(
                "select UnitName, Contact, Mobile, Address, Category, DATE_FORMAT(Birthday, '%Y-%m-%d') Birthday from Customer where Mobile = @p0", mobile);
            for (int i = 0; i < fields.Length; i++)
                boxes[i].Text = dt.Rows.Count > 0 ? dt.Rows[0][fields[i]].ToString() : "";
            lblMsg.Text = dt.Rows.Count > 0 ? "" : "没有手机号为 " + mobile + " 的客户";
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, 16 + i * 30);
                label.Text = captions[i];
                this.boxes[i] = new TextBox();
                this.boxes[i].Name = "txt" + fields[i];
                this.boxes[i].Location = new Point(80, 12 + i * 30);
                this.boxes[i].Size = new Size(260, 21);
                this.boxes[i].ReadOnly = true;
                this.Controls.Add(label);
                this.Controls.Add(this.boxes[i]);
            }
            this.lblMsg = new Label();
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(12, 16 + fields.Length * 30);
            this.Controls.Add(this.lblMsg);
            this.ClientSize = new Size(360, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormDatabase";
            this.ResumeLayout(false);
        }
    }
}
