/*
 * Records one incoming call: the number comes in already filled, the customer is picked from every
 * Customer row, and a date is chosen. 保存 builds a CustomerPhoneEntity, passes it to
 * CustomerPhoneBiz.Insert and closes the form. The customer passed in is only selected in OnLoad,
 * after the combo box has bound.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.Business;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 客户来电: a call record of a telephone number, its customer and date; 保存 adds it to the
    /// CustomerPhone table.
    /// </summary>
    public class FormCustomerPhoneOri : Form
    {
        private TextBox txtTelephone = new TextBox();
        private ComboBox cmbCustomer = new ComboBox();
        private DateTimePicker dtpDate = new DateTimePicker();
        private int customerId;

        public FormCustomerPhoneOri(int customerId, string phone)
        {
            this.Text = "客户来电";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 140);
            this.txtTelephone.Text = phone;
            // With DropDownList only listed customers can be picked, and ValueMember makes
            // SelectedValue the customer's Id.
            this.cmbCustomer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCustomer.DisplayMember = "UnitName";
            this.cmbCustomer.ValueMember = "Id";
            this.cmbCustomer.DataSource = new DataOperator().ExecuteDataTable("select Id, UnitName from Customer order by Id");
            this.dtpDate.Format = DateTimePickerFormat.Short;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            string[] captions = { "电话", "客户", "日期" };
            Control[] boxes = { txtTelephone, cmbCustomer, dtpDate };
            for (int i = 0; i < boxes.Length; i++)
            {
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                boxes[i].Width = 220;
                table.Controls.Add(boxes[i], 1, i);
            }
            Button btnSave = new Button { Text = "保存" };
            btnSave.Click += new EventHandler(this.BtnSaveClick);
            table.Controls.Add(btnSave, 1, boxes.Length);
            this.Controls.Add(table);
            // Kept for OnLoad, which picks this customer once the list has bound.
            this.customerId = customerId;
        }

        /// <summary>
        /// The combo box binds when the window is shown, so the customer passed in (none for 0)
        /// is chosen here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Clearing first means a customerId with no matching Id, such as 0, leaves no customer
            // chosen.
            this.cmbCustomer.SelectedIndex = -1;
            this.cmbCustomer.SelectedValue = this.customerId;
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            CustomerPhoneEntity entity = new CustomerPhoneEntity();
            entity.Telephone = txtTelephone.Text;
            // When no customer is chosen the value is 0; choosing the customer with Id 7 stores 7.
            entity.CustomerId = cmbCustomer.SelectedValue == null ? 0 : Convert.ToInt32(cmbCustomer.SelectedValue);
            // The date is stored as yyyy-MM-dd text, so the picker's time of day is dropped.
            entity.CustomerDate = dtpDate.Value.ToString("yyyy-MM-dd");
            new CustomerPhoneBiz().Insert(entity);
            this.Close();
        }
    }
}
