using System.Data;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DAO;
using System.Data.SqlClient;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.AppCode.Notice
{
    /// <summary>
    /// Service for notice records.
    /// </summary>
    public class NoticeService : BusinessRule
    {
        /// <summary>
        /// Static hooks of the notice thread: NotifyStop stops it.
        /// </summary>
        public static class Library
        {
            public static System.Action NotifyStop;
        }

        /// <summary>
        /// Static, so it is shared by every NoticeService instance.
        /// </summary>
        static string noticeContent = "";

        /// <summary>
        /// The static initializer runs once, when the type is first used. A later change to
        /// PubShare.Memberid is not reflected in this string.
        /// </summary>
        static string vwhere = string.Format("(receptid like '%@' or receptid='' or receptid=null) order by CreateDate desc", PubShare.Memberid);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetNoticeList(string condition)
        {
            // Returns null for any condition. Callers must check before reading rows.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetNotice(string condition)
        {
            return null;
        }
       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddNotice(NoticeEntity noticeEntity)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddNotice1(string datestr, string columnname, string mapfield)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool deleteNotice(string vwhere)
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NoticeEntity getNoticeInfo(string tid)
        {
            // Returns null for any tid, so fields must not be read without a null check.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool updateNoticeInfo(NoticeEntity objNoticeEntity, string tid)
        {
            // Always false, whatever entity and tid are given.
            return false;
        }
    }
}
