namespace Com.TELMEBEX.AppCode.Notice
{
    /// <summary>
    /// Notice record built the same way: all fields are strings and there is no constructor, so
    /// unset values read null, and the setters accept any text without checks.
    /// </summary>
    public class NoticeEntity
    {
        private string dqdate;
        private string noticeobjecttext;
        /// <summary>
        /// noticeocontent and noticecontent are two separate fields one letter apart. Writing
        /// Noticecontent never changes Noticeocontent, so a caller must set whichever one the
        /// reading code reads.
        /// </summary>
        private string noticeocontent;
        private string publicdate;
        /// <summary>
        /// noticeobject and noticeobjecttext are also stored apart, and nothing keeps them in step
        /// when one of them changes.
        /// </summary>
        private string noticeobject;
        private string tid;
        private string mainkey;
        private string username;
        private string memberid;
        private string noticecontent;
        /// <summary>
        /// Begdate and Enddate are plain strings. Nothing here parses them or requires the start to
        /// come before the end, and a null or empty end is stored as given.
        /// </summary>
        private string begdate;
        private string enddate;
        private string seeid;
        private string bymodo;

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
