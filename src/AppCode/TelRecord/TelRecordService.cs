using System.Data;
using Com.Server.AppCode.Rule;
using Com.TelRecord;

namespace Com.TELMEBEX.AppCode.TelRecord
{
    /// <summary>
    /// Internal, so it is visible only inside its own assembly.
    /// </summary>
    internal class TelRecordService : BusinessRule
    {
        /// <summary>
        /// Static, so one current tid and one cached table serve every instance. CurrentTid starts
        /// empty and dtRecord starts null.
        /// </summary>
        public static string CurrentTid = "";
        public static DataTable dtRecord = null;

        public bool SaveRecord(TrecordEntity record)
        {
            return true;
        }

        public DataTable GetRecordList(string first, string second, string third)
        {
            // Returns null for any arguments, so callers must test the result before binding or
            // reading it.
            return null;
        }

        public string GetRecordValue(string condition)
        {
            // Returns null for any condition.
            return null;
        }

        public DataTable GetRecordDetail(string first, string second, string third)
        {
            return null;
        }

        public bool UpdateRecord(string first, string second)
        {
            // Returns true for every pair of inputs.
            return true;
        }
    }
}
