using System.Runtime.CompilerServices;

namespace Com.AppCode.Link
{
    /// <summary>
    /// Each property starts as null until set, so readers must allow null on any of them.
    /// </summary>
    public class LinkEntity
    {
        private string winmodo;

        private string paramorder;

        private string paramgroup;

        private string paramvalue;

        private string paramname;

        private string remark;

        private string memberid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkEntity()
        {
        }

        public string Winmodo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Paramorder is text, so sorting by it is lexical: "10" comes before "2" unless it is
        /// converted to a number first.
        /// </summary>
        public string Paramorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Paramgroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Paramvalue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Paramname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Memberid is a string, as in EmailSendEntity, so the two can be compared without
        /// conversion.
        /// </summary>
        public string Memberid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
