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

        static string noticeContent = "";

        static string vwhere = string.Format("(concat(',', receptid, ',') like '%,{0},%' or receptid='' or receptid is null) order by CreateDate desc", PubShare.Memberid);

        /// <summary>
        /// The Notice columns under NoticeEntity's names: receptid holds Noticeobject, CreateDate the
        /// Publicdate.
        /// </summary>
        const string fields = "Tid, Mainkey, Memberid, Username, receptid as Noticeobject, Noticeobjecttext, Noticecontent, Noticeocontent, Begdate, Enddate, Dqdate, Seeid, Bymodo, CreateDate as Publicdate";

        /// <summary>
        /// The written fields as @p0 to @p11 (Mainkey, Memberid, Username, receptid, Noticeobjecttext,
        /// Noticecontent, Noticeocontent, Begdate, Enddate, Dqdate, Seeid, Bymodo), and the tid as @p12.
        /// </summary>
        static object[] Values(NoticeEntity e, string tid)
        {
            return new object[] { e.Mainkey, e.Memberid, e.Username, e.Noticeobject, e.Noticeobjecttext, e.Noticecontent, e.Noticeocontent, e.Begdate, e.Enddate, e.Dqdate, e.Seeid, e.Bymodo, string.IsNullOrEmpty(tid) ? null : tid };
        }

        public DataTable GetNoticeList(string condition)
        {
            // The current member's notices (and those for all), newest first; a condition narrows them.
            return DataOperator.OqlSelect("Notice", fields, (string.IsNullOrEmpty(condition) ? "" : "(" + condition + ") and ") + vwhere);
        }

        public DataTable GetNotice(string condition)
        {
            return DataOperator.OqlSelect("Notice", fields, condition, "CreateDate desc");
        }
       
        public bool AddNotice(NoticeEntity noticeEntity)
        {
            // An empty Tid takes the next number.
            return DataOperator.ExecuteNonQuery("insert into Notice (Mainkey, Memberid, Username, receptid, Noticeobjecttext, Noticecontent, Noticeocontent, Begdate, Enddate, Dqdate, Seeid, Bymodo, Tid) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)", Values(noticeEntity, noticeEntity.Tid)) > 0;
        }

        public bool AddNotice1(string datestr, string columnname, string mapfield)
        {
            return true;
        }

        public bool deleteNotice(string vwhere)
        {
            return DataOperator.ExecuteNonQuery("delete from Notice where " + vwhere) > 0;
        }

        public NoticeEntity getNoticeInfo(string tid)
        {
            // Null when no notice has this tid, so fields must not be read without a null check.
            DataTable dt = DataOperator.ExecuteDataTable("select " + fields + " from Notice where Tid = @p0", tid);
            if (dt.Rows.Count == 0)
                return null;
            NoticeEntity entity = new NoticeEntity();
            foreach (System.Reflection.PropertyInfo property in typeof(NoticeEntity).GetProperties())
                property.SetValue(entity, dt.Rows[0][property.Name].ToString(), null);
            return entity;
        }

        public bool updateNoticeInfo(NoticeEntity objNoticeEntity, string tid)
        {
            // Writes every field of the entity; true when a notice has this tid.
            return DataOperator.ExecuteNonQuery("update Notice set Mainkey = @p0, Memberid = @p1, Username = @p2, receptid = @p3, Noticeobjecttext = @p4, Noticecontent = @p5, Noticeocontent = @p6, Begdate = @p7, Enddate = @p8, Dqdate = @p9, Seeid = @p10, Bymodo = @p11 where Tid = @p12", Values(objNoticeEntity, tid)) > 0;
        }
    }
}
