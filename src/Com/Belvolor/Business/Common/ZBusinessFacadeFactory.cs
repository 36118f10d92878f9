using System.Data;
using Com.Server.AppCode.Rule;

namespace Com.Belvolor.Business.Common
{
    /// <summary>
    /// The business facades: stored procedures called on the one data layer.
    /// </summary>
    public class ZBusinessFacadeFactory
    {
        public static ZBusinessFacade CobasFacadeInstance
        {
            get { return new ZBusinessFacade(); }
        }
    }

    /// <summary>
    /// Calls a stored procedure with the values "a|b|c" (one parameter each, in order) for the
    /// fields fieldList names.
    /// </summary>
    public class ZBusinessFacade : BusinessRule
    {
        /// <summary>
        /// The rows the procedure selects.
        /// </summary>
        public DataTable getRows(string procedure, string fieldList, string values)
        {
            string[] args = values.Split('|');
            string[] marks = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
                marks[i] = "@p" + i;
            return DataOperator.ExecuteDataTable("CALL " + procedure + "(" + string.Join(", ", marks) + ")", args);
        }
    }
}
