/*
 * Shows one contact, found by contactId, in four text boxes, with the unit name taken from the
 * contact's customer. The constructor lays out the form and reads the row at once. 保存 then writes
 * only the name, telephone and position back to that same Id and closes the form. The unit name
 * belongs to the Customer table, so it is shown and never saved here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 联系人: a row of the Contacts table with its customer's unit name; 保存 writes it back.
    /// </summary>
    public class FormContactsOri : Form
    {
        /// <summary>
        /// Key of the Contacts row; it is used both to load the contact and in the update's where
        /// clause.
        /// </summary>
        private int contactId;
        private TextBox txtUnitName = new TextBox();
        private TextBox txtName = new TextBox();
        private TextBox txtTelephone = new TextBox();
        private TextBox txtPosition = new TextBox();

        public FormContactsOri(int contactId)
        {
            this.contactId = contactId;
            this.Text = "联系人";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 170);
            // Read-only because the unit name comes through the join, and BtnSaveClick never
            // writes it back.
            this.txtUnitName.ReadOnly = true;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            // Captions and boxes pair by index: each pair fills row i, and the button goes in row
            // boxes.Length, which is 4.
            string[] captions = { "单位", "姓名", "电话", "职务" };
            TextBox[] boxes = { txtUnitName, txtName, txtTelephone, txtPosition };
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
            // The left join keeps a contact that has no matching customer; UnitName is then
            // DBNull, and ToString turns it into an empty string.
            DataTable dt = new DataOperator().ExecuteDataTable("select c.Name, c.Telephone, c.Position, u.UnitName from Contacts c left join Customer u on u.Id = c.CustomerId where c.Id = @p0", contactId);
            // When no contact has this Id, the boxes stay empty.
            if (dt.Rows.Count > 0)
            {
                txtUnitName.Text = dt.Rows[0]["UnitName"].ToString();
                txtName.Text = dt.Rows[0]["Name"].ToString();
                txtTelephone.Text = dt.Rows[0]["Telephone"].ToString();
                txtPosition.Text = dt.Rows[0]["Position"].ToString();
            }
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            // The values are passed in the order @p0 to @p3, so contactId must stay last to match
            // Id.
            new DataOperator().ExecuteNonQuery("update Contacts set Name = @p0, Telephone = @p1, Position = @p2 where Id = @p3", txtName.Text, txtTelephone.Text, txtPosition.Text, contactId);
            this.Close();
        }
    }
}
