/*
 * Dialog that edits the content of one customer visit. On Load it reads the customer name and
 * content of the visit whose ID is in UCSeeCustomer.mainkey, so the caller must set that field
 * before showing it. Saving, by button or Enter, passes the trimmed text to UpdateSeeCustomer.
 * Only a true result closes the dialog with DialogResult.OK, which UCSeeCustomer checks before
 * refreshing its list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Com.DataBase;
using Com.CustomerInput.BLL;
using Com.TELMEBEX.Forms;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    public class FormEditSeeCust : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button button1;
        private Label label2;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private Panel panel1;

        public FormEditSeeCust()
        {
            InitializeComponent();
        }
        //---------------------------------------------------------------
        void FormEditSeeCustLoad(object sender, EventArgs e)
        {
            DataTable dt = SeeCustomerDAO.NewInstance().GetSeeCustomerData("select 客户名称, 内容 from SeeCustomer where ID = @p0", UCSeeCustomer.mainkey);
            // With no matching row, the name label and text box stay blank.
            if (dt.Rows.Count > 0)
            {
                this.label1.Text = "客户名称：" + dt.Rows[0]["客户名称"];
                this.textBox1.Text = dt.Rows[0]["内容"].ToString();
            }
        }
        //---------------------------------------------------------------
        void Button1Click(object sender, EventArgs e)
        {
            // On a false result the form stays open with the text unchanged.
            if (SeeCustomerBLL.NewInstance().UpdateSeeCustomer(UCSeeCustomer.mainkey, this.textBox1.Text.Trim()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        //---------------------------------------------------------------
        void TextBox1KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves, the same as clicking the button.
            if (e.KeyCode == Keys.Enter)
                Button1Click(sender, e);
        }
        //---------------------------------------------------------------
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
        void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.groupBox1 = new GroupBox();
            this.panel1 = new Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1: the visit's customer and its content
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 24);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 52);
            this.label2.Text = "拜访内容：";
            this.textBox1.Location = new Point(80, 48);
            this.textBox1.Width = 320;
            this.textBox1.KeyDown += new KeyEventHandler(this.TextBox1KeyDown);
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.label2, this.textBox1 });
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Text = "修改拜访记录";
            // panel1: the save button
            this.button1.Location = new Point(330, 6);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.Button1Click);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 36;
            // FormEditSeeCust
            this.ClientSize = new Size(420, 130);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSeeCust";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改拜访";
            this.Load += new EventHandler(this.FormEditSeeCustLoad);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
