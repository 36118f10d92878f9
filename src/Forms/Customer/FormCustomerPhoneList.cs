/*
 * Lists the calls in CustomerPhone whose date lies between two dates, both ends included. The left
 * joins keep a call whose customer or contact is missing, with blank cells for those.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 通话记录: the CustomerPhone rows whose date lies from dateBegin to dateEnd, in a grid.
    /// </summary>
    public class FormCustomerPhoneList : Form
    {
        private DataGridView dgvPhone = new DataGridView();

        public FormCustomerPhoneList(string dateBegin, string dateEnd)
        {
            this.Text = "通话记录 " + dateBegin + " - " + dateEnd;
            this.ClientSize = new Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.dgvPhone.Dock = DockStyle.Fill;
            this.dgvPhone.ReadOnly = true;
            // The grid is read-only and has no blank new-row line, so it only displays data.
            this.dgvPhone.AllowUserToAddRows = false;
            this.dgvPhone.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The column aliases become the grid's headers. Convert.ToDateTime throws on text it
            // cannot parse, and .Date drops any time part.
            this.dgvPhone.DataSource = new DataOperator().ExecuteDataTable("select p.Telephone as 电话, u.UnitName as 客户, c.Name as 联系人, date_format(p.CustomerDate, '%Y-%m-%d') as 日期"
                + " from CustomerPhone p left join Customer u on u.Id = p.CustomerId left join Contacts c on c.Id = p.ContactId"
                + " where p.CustomerDate between @p0 and @p1 order by p.CustomerDate, p.Id", Convert.ToDateTime(dateBegin).Date, Convert.ToDateTime(dateEnd).Date);
            this.Controls.Add(dgvPhone);
        }
    }
}
