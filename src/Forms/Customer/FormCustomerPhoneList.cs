using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormCustomerPhoneList : Form
    {
        public FormCustomerPhoneList(string dateBegin, string dateEnd)
        {
        }
    }
}
