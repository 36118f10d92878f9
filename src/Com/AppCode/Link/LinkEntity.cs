/*
 * Carries seven string values as auto-properties with public getters and setters; nothing is
 * validated, and the empty constructor allows object-initializer construction.
 */
namespace Com.AppCode.Link
{
    public class LinkEntity
    {
        public LinkEntity()
        {
        }

        public string Winmodo
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text, so no numeric parsing or range check applies here.
        /// </summary>
        public string Paramorder
        {
            get;
            set;
        }
        public string Paramgroup
        {
            get;
            set;
        }
        public string Paramvalue
        {
            get;
            set;
        }
        public string Paramname
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }
        public string Memberid
        {
            get;
            set;
        }
    }
}
