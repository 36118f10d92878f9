using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Com.TELMEBEX.AppCode.Email
{
    /// <summary>
    /// Carries one outgoing e-mail. Every value except MailTo is text, so dates and flags get no
    /// type checking here.
    /// </summary>
    public class EmailSendEntity
    {
        private string type;

        private string receiveObject;

        private ArrayList mailTo;

        private string memberid;

        private string sendObject;

        private string emailTitle;

        private string ccObject;

        private string username;

        private string emailContent;

        private string sendDate;

        private string sendFlag;

        private string gDate;

        private string accessory;

        /// <summary>
        /// NoInlining keeps each member in its own call frame, so stack traces and calling-assembly
        /// lookups still show it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmailSendEntity()
        {
        }

        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string ReceiveObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// ArrayList is untyped. Items come back as object and need a cast, and a wrong element
        /// type fails only at that cast.
        /// </summary>
        public System.Collections.ArrayList MailTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string Memberid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string SendObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string EmailTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// CCObject and ReceiveObject are single strings, so several addresses in one value need a
        /// separator that every reader agrees on.
        /// </summary>
        public string CCObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string Username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string EmailContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// SendDate is kept as a string, so ordering is by text, not time: under ordinal comparison
        /// "9/1" sorts after "10/1".
        /// </summary>
        public string SendDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// SendFlag is text, so comparing it with == is exact and case-sensitive.
        /// </summary>
        public string SendFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string GDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Accessory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
