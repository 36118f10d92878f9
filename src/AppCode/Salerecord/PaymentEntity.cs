namespace Com.TELMEBEX.AppCode.Salerecord
{
    /// <summary>
    /// Record of one text message sent to a member. It uses strings throughout, every value is null
    /// until set, and no setter validates its input.
    /// </summary>
    public class PaymentEntity
    {
        private string tid;
        /// <summary>
        /// The phone number stays a string, so a leading zero or plus sign is kept; turning it into
        /// a number would drop them.
        /// </summary>
        private string mobilephone;
        private string smscontent;
        private string sendstatic;
        /// <summary>
        /// sendDate and savedate are separate text values; neither is filled from the other or from
        /// the clock here.
        /// </summary>
        private string sendDate;
        private string savedate;
        /// <summary>
        /// Stid is distinct from Tid; assigning one leaves the other null.
        /// </summary>
        private string stid;
        private string memberid;
        private string smsfrom;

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

        public string Mobilephone
        {
            get
            {
                return this.mobilephone;
            }
            set
            {
                this.mobilephone = value;
            }
        }

        public string SendDate
        {
            get
            {
                return this.sendDate;
            }
            set
            {
                this.sendDate = value;
            }
        }

        public string Savedate
        {
            get
            {
                return this.savedate;
            }
            set
            {
                this.savedate = value;
            }
        }

        public string Sendstatic
        {
            get
            {
                return this.sendstatic;
            }
            set
            {
                this.sendstatic = value;
            }
        }

        public string Smscontent
        {
            get
            {
                return this.smscontent;
            }
            set
            {
                this.smscontent = value;
            }
        }

        public string Smsfrom
        {
            get
            {
                return this.smsfrom;
            }
            set
            {
                this.smsfrom = value;
            }
        }

        public string Stid
        {
            get
            {
                return this.stid;
            }
            set
            {
                this.stid = value;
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
    }
}
