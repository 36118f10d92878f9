/*
 * Shows a shipping slip with sender boxes, filled from UserVar when the form is built, and a
 * receiver grid. Each AddReceiver call looks up the mobile in Customer and appends one row, even
 * when that mobile is already listed.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Belvolor.Tools;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// 快递面单: the sender (the user, from UserVar) and one receiver row per record, its name and
    /// address taken from the customer of its mobile. Rows can also be typed in by hand.
    /// </summary>
    public class FormKdmc : Form
    {
        private GroupBox grpSender;
        private Label lblSender;
        private TextBox txtSender;
        private Label lblTel;
        private TextBox txtTel;
        private Label lblSite;
        private TextBox txtSite;
        private GroupBox grpReceiver;
        private DataGridView dgvReceiver;
        private Button btnClose;

        public FormKdmc()
        {
            InitializeComponent();
            this.txtSender.Text = UserVar.UserName;
            this.txtTel.Text = UserVar.LinkMobile2;
            this.txtSite.Text = UserVar.SiteName;
        }

        /// <summary>
        /// Adds the receiver of that mobile; name and address stay empty when no customer has it.
        /// </summary>
        public void AddReceiver(string mobile)
        {
            DataTable dt = new DataOperator().ExecuteDataTable("select Contact, Address from Customer where Mobile = @p0", mobile);
            if (dt.Rows.Count > 0)
                dgvReceiver.Rows.Add(dt.Rows[0]["Contact"], mobile, dt.Rows[0]["Address"]);
            else
                dgvReceiver.Rows.Add("", mobile, "");
        }

        private void BtnCloseClick(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// grpReceiver, docked Fill, is added before the Top and Bottom controls, so those dock
        /// first and the receiver group takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSender = new GroupBox();
            this.lblSender = new Label();
            this.txtSender = new TextBox();
            this.lblTel = new Label();
            this.txtTel = new TextBox();
            this.lblSite = new Label();
            this.txtSite = new TextBox();
            this.grpReceiver = new GroupBox();
            this.dgvReceiver = new DataGridView();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.lblSender.AutoSize = true;
            this.lblSender.Location = new Point(12, 24);
            this.lblSender.Text = "寄件人";
            this.txtSender.Location = new Point(60, 20);
            this.txtSender.Size = new Size(100, 21);
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new Point(172, 24);
            this.lblTel.Text = "电话";
            this.txtTel.Location = new Point(208, 20);
            this.txtTel.Size = new Size(110, 21);
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new Point(330, 24);
            this.lblSite.Text = "单位";
            this.txtSite.Location = new Point(366, 20);
            this.txtSite.Size = new Size(200, 21);
            this.grpSender.Dock = DockStyle.Top;
            this.grpSender.Height = 54;
            this.grpSender.Text = "寄件";
            this.grpSender.Controls.Add(this.lblSender);
            this.grpSender.Controls.Add(this.txtSender);
            this.grpSender.Controls.Add(this.lblTel);
            this.grpSender.Controls.Add(this.txtTel);
            this.grpSender.Controls.Add(this.lblSite);
            this.grpSender.Controls.Add(this.txtSite);

            this.dgvReceiver.Dock = DockStyle.Fill;
            this.dgvReceiver.Columns.Add("FName", "收件人");
            this.dgvReceiver.Columns.Add("FMobile", "手机");
            this.dgvReceiver.Columns.Add("FAddress", "地址");
            this.dgvReceiver.Columns["FAddress"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grpReceiver.Dock = DockStyle.Fill;
            this.grpReceiver.Text = "收件";
            this.grpReceiver.Controls.Add(this.dgvReceiver);

            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Height = 28;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);

            this.ClientSize = new Size(600, 360);
            this.Controls.Add(this.grpReceiver);
            this.Controls.Add(this.grpSender);
            this.Controls.Add(this.btnClose);
            this.Name = "FormKdmc";
            this.Text = "快递面单";
            this.ResumeLayout(false);
        }
    }
}
