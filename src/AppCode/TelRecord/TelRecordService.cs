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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveRecord(TrecordEntity record)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetRecordList(string first, string second, string third)
        {
            // Returns null for any arguments, so callers must test the result before binding or
            // reading it.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetRecordValue(string condition)
        {
            // Returns null for any condition.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetRecordDetail(string first, string second, string third)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateRecord(string first, string second)
        {
            // Returns true for every pair of inputs.
            return true;
        }
    }
}
