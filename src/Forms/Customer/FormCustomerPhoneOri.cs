using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormCustomerPhoneOri : Form
    {
        public FormCustomerPhoneOri(int customerId, string phone)
        {
        }
    }
}
