/*
 * Holds one record of nine string values, each behind a get/set property that stores and returns
 * it unchanged; nothing is computed, checked or defaulted, so unset values read as null.
 */
namespace Com.TELMEBEX.AppCode.Salerecord
{
    public class PaymentEntity
    {
        /// <summary>
        /// stid is a separate field from tid; the class does not relate them, and either can be set
        /// without the other.
        /// </summary>
        private string tid;
        private string mobilephone;
        private string smscontent;
        /// <summary>
        /// sendstatic is free text, not an enum or flag, so any string is accepted, and callers
        /// comparing it with == must match case and spelling exactly.
        /// </summary>
        private string sendstatic;
        /// <summary>
        /// sendDate and savedate are independent strings; nothing requires one to precede the other
        /// or either to be a valid date.
        /// </summary>
        private string sendDate;
        private string savedate;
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

        /// <summary>
        /// SendDate is the one property whose backing field name is not all lower case; its get and
        /// set behave exactly like the others.
        /// </summary>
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
