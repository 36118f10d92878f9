using System.Data;
using Com.Server.AppCode.Rule;
namespace Com.TELMEBEX.AppCode.Sms
{
    /// <summary>
    /// Service for listing, saving and deleting SMS records.
    /// </summary>
    public class SmsServer : BusinessRule
    {
        /// <summary>
        /// pagesize (28) and page (1) are static, so every instance reads and changes the same
        /// paging state.
        /// </summary>
        static int pagesize = 28;
        static int page = 1;

        public DataTable GetSmsList(int flag)
        {
            // Returns null for any flag.
            return null;
        }

        public bool GetSms(string vwhere)
        {
            // Returns a bool, not rows, and is true for every vwhere.
            return true;
        }

        public DataTable GetSmsListSearch(string vwhere, int flag)
        {
            return null;
        }

        public DataTable GetSmsListInfo(string tid)
        {
            return null;
        }


        public bool AddSms(SmsEntity smsEntity)
        {
            return true;
        }

        public bool DelSms(string vwhere)
        {
            // Always false, whatever vwhere holds.
            return false;
        }

        public DataTable GetSendSmsList()
        {
            return null;
        }

        public bool UpdateSendStatic(string sendstatic, string tid)
        {
            // Returns true for any status and tid.
            return true;
        }

        public bool SaveSmsContent(string mobiles, string SmsContent, string SmsStatic)
        {
            // Returns true for any mobiles and content, including empty strings.
            return true;
        }

        public bool SaveSms(string mobiles, string SmsContent, string SmsStatic, string type)
        {
            return true;
        }
    }
}
