/*
 * Declared internal, so only code in the same assembly can use it. CurrentTid (starting empty) and
 * dtRecord (starting null) are static and shared by all instances. No method here reads them, and
 * each method returns a fixed true or null.
 */
using System.Data;
using Com.Server.AppCode.Rule;
using Com.TelRecord;

namespace Com.TELMEBEX.AppCode.TelRecord
{
    internal class TelRecordService : BusinessRule
    {
        public static string CurrentTid = "";
        public static DataTable dtRecord = null;

        public bool SaveRecord(TrecordEntity record)
        {
            return true;
        }

        public DataTable GetRecordList(string first, string second, string third)
        {
            return null;
        }

        public string GetRecordValue(string condition)
        {
            return null;
        }

        public DataTable GetRecordDetail(string first, string second, string third)
        {
            return null;
        }

        public bool UpdateRecord(string first, string second)
        {
            return true;
        }
    }
}
