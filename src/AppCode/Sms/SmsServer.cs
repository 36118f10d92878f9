/*
 * Every member returns a fixed value without reading its arguments or the static paging fields.
 * The list queries give null, DelSms gives false, and the other bool methods give true.
 */
using System.Data;
using Com.Server.AppCode.Rule;
namespace Com.TELMEBEX.AppCode.Sms
{
    public class SmsServer : BusinessRule
    {
        /// <summary>
        /// Static, so pagesize 28 and page 1 are shared by every instance.
        /// </summary>
        static int pagesize = 28;
        static int page = 1;

        public DataTable GetSmsList(int flag)
        {
            return null;
        }

        public bool GetSms(string vwhere)
        {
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
            return false;
        }

        public DataTable GetSendSmsList()
        {
            return null;
        }

        public bool UpdateSendStatic(string sendstatic, string tid)
        {
            return true;
        }

        public bool SaveSmsContent(string mobiles, string SmsContent, string SmsStatic)
        {
            return true;
        }

        public bool SaveSms(string mobiles, string SmsContent, string SmsStatic, string type)
        {
            return true;
        }
    }
}
