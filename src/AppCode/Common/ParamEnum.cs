/*
 * Holds shared string constants that other code uses as keys and status values: parameter group
 * names, a marker for the system name, SMS_ status values and SMSFROM_ source values.
 */
namespace Com.TELMEBEX.AppCode.Common
{
    public class ParamEnum
    {
        /// <summary>
        /// These are static readonly fields rather than const. Their values are read at run time,
        /// so they cannot appear in switch case labels or attribute arguments.
        /// </summary>
        public static readonly string Param_Flag_Web = "w";
        public static readonly string Param_Group_Others = "others";
        public static readonly string Param_Define_Head = "Head";
        public static readonly string Param_Cust = "cust";
        public static readonly string Param_Depart = "depart";
        public static readonly string Param_Role = "role";
        public static readonly string Param_Define_SystemName = "-->LxyoaSystem <--";
        public static readonly string Param_Base = "base";
        public static readonly string Param_Author = "author";
        public static readonly string Param_DBSetup = "DBSetup";
        public static readonly string Param_Function = "function";
        public static readonly string Param_Menu = "menu";
        /// <summary>
        /// The SMS_ values form a set of status strings, and the SMSFROM_ values below form a set
        /// of source strings. Each is compared by its exact text.
        /// </summary>
        public static readonly string SMS_NEW = "new";
        public static readonly string SMS_SUCCESS = "success";
        public static readonly string SMS_FAILURE = "failure";
        public static readonly string SMS_NORESOURCE = "noresource";
        public static readonly string SMSFROM_MYCUSTOMER = "mycustomer";
        public static readonly string SMSFROM_ADDRESS = "address";
        public static readonly string SMSFROM_SMSMANAGE = "smsmange";
    }
}
