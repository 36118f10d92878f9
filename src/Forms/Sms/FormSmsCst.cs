/*
 * Lists UnitName, Contact and Mobile of the customers whose Category equals the public Category
 * field; the query runs when the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Belvolor.Tools;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// The customers of one category with their mobiles. A list handed in through
    /// SampleCustomerList takes their place.
    /// </summary>
    public class FormSmsCst : Form
    {
        /// <summary>
        /// The category (SysParam cust) whose customers the form lists when it opens.
        /// </summary>
        public string Category = "";
        private DataGridView dgvCustomer;

        public FormSmsCst()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler assigns DataSource itself, so a table set here before the form is shown
        /// is replaced by the category query. Set it after Load for it to stay.
        /// </summary>
        public DataTable SampleCustomerList
        {
            set { dgvCustomer.DataSource = value; }
        }

        private void FormSmsCstLoad(object sender, EventArgs e)
        {
            this.Text = "客户 - " + Category;
            // Category must be set before the form is shown, because it is read only here and in
            // the title.
            dgvCustomer.DataSource = new DataOperator().ExecuteDataTable(
                "select UnitName, Contact, Mobile from Customer where Category = @p0 order by Id", Category);
            Tools.FormatGridStyle(dgvCustomer);
            ImageDataGridView.addDataGridViewColumn(dgvCustomer, "UnitName", "单位名称", "UnitName", "String", 200, true);
            ImageDataGridView.addDataGridViewColumn(dgvCustomer, "Contact", "联系人", "Contact", "String", 100, true);
            ImageDataGridView.addDataGridViewColumn(dgvCustomer, "Mobile", "手机", "Mobile", "String", 120, true);
        }

        private void InitializeComponent()
        {
            this.dgvCustomer = new DataGridView();
            this.SuspendLayout();
            this.dgvCustomer.Dock = DockStyle.Fill;
            this.dgvCustomer.AllowUserToAddRows = false;
            this.dgvCustomer.ReadOnly = true;
            this.ClientSize = new Size(500, 360);
            this.Controls.Add(this.dgvCustomer);
            this.Name = "FormSmsCst";
            this.Text = "客户";
            this.Load += new EventHandler(this.FormSmsCstLoad);
            this.ResumeLayout(false);
        }
    }
}
