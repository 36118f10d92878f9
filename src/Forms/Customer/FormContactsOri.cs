using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormContactsOri : Form
    {
        public FormContactsOri(int contactId)
        {
        }
    }
}
