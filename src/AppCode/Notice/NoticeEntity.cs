/*
 * Holds one notice record as fourteen string fields, each exposed through a get/set property that
 * stores and returns the value unchanged, with no validation, defaults or links between fields.
 */
namespace Com.TELMEBEX.AppCode.Notice
{
    public class NoticeEntity
    {
        /// <summary>
        /// dqdate, publicdate, begdate and enddate are all text; nothing here checks that any of
        /// them parses as a date, and a string comparison of "2" and "10" would put "10" first.
        /// </summary>
        private string dqdate;
        /// <summary>
        /// noticeobjecttext is a separate field from noticeobject; setting one leaves the other as
        /// it was, so callers that keep both must update both.
        /// </summary>
        private string noticeobjecttext;
        /// <summary>
        /// noticeocontent and noticecontent are two distinct backing fields with distinct
        /// properties, so a value written to Noticecontent is not visible through Noticeocontent.
        /// </summary>
        private string noticeocontent;
        private string publicdate;
        private string noticeobject;
        private string tid;
        private string mainkey;
        private string username;
        private string memberid;
        private string noticecontent;
        private string begdate;
        private string enddate;
        private string seeid;
        private string bymodo;

        /// <summary>
        /// Properties are listed alphabetically rather than in field order; each getter returns its
        /// field, which stays null until its setter runs.
        /// </summary>
        public string Begdate
        {
            get
            {
                return this.begdate;
            }
            set
            {
                this.begdate = value;
            }
        }

        public string Bymodo
        {
            get
            {
                return this.bymodo;
            }
            set
            {
                this.bymodo = value;
            }
        }

        public string Dqdate
        {
            get
            {
                return this.dqdate;
            }
            set
            {
                this.dqdate = value;
            }
        }

        /// <summary>
        /// Enddate is stored independently of Begdate, so an end earlier than the start is accepted
        /// without complaint.
        /// </summary>
        public string Enddate
        {
            get
            {
                return this.enddate;
            }
            set
            {
                this.enddate = value;
            }
        }

        public string Mainkey
        {
            get
            {
                return this.mainkey;
            }
            set
            {
                this.mainkey = value;
            }
        }

        public string Memberid
        {
            get
            {
                return this.memberid;
            }
            set
            {
                this.memberid = value;
            }
        }

        public string Noticecontent
        {
            get
            {
                return this.noticecontent;
            }
            set
            {
                this.noticecontent = value;
            }
        }

        public string Noticeobject
        {
            get
            {
                return this.noticeobject;
            }
            set
            {
                this.noticeobject = value;
            }
        }

        public string Noticeobjecttext
        {
            get
            {
                return this.noticeobjecttext;
            }
            set
            {
                this.noticeobjecttext = value;
            }
        }

        public string Noticeocontent
        {
            get
            {
                return this.noticeocontent;
            }
            set
            {
                this.noticeocontent = value;
            }
        }

        public string Publicdate
        {
            get
            {
                return this.publicdate;
            }
            set
            {
                this.publicdate = value;
            }
        }

        public string Seeid
        {
            get
            {
                return this.seeid;
            }
            set
            {
                this.seeid = value;
            }
        }

        public string Tid
        {
            get
            {
                return this.tid;
            }
            set
            {
                this.tid = value;
            }
        }

        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }
    }
}
