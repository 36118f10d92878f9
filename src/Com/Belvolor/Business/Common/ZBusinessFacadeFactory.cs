using System.Data;
using Com.Server.AppCode.Rule;

namespace Com.Belvolor.Business.Common
{
    /// <summary>
    /// Gives the facades over the database's stored procedures. All of them run on the one data
    /// layer.
    /// </summary>
    public class ZBusinessFacadeFactory
    {
        /// <summary>
        /// The facade of the blacklist procedures.
        /// </summary>
        public static ZBusinessFacade CobasFacadeInstance
        {
            get { return new ZBusinessFacade(); }
        }

        /// <summary>
        /// The facade of the system tables (units, numbering).
        /// </summary>
        public static ZBusinessFacade SysFacadeInstance
        {
            get { return new ZBusinessFacade(); }
        }

        /// <summary>
        /// The facade of the production tables.
        /// </summary>
        public static ZBusinessFacade MesFacadeInstance
        {
            get { return new ZBusinessFacade(); }
        }

        /// <summary>
        /// The facade whose getRows gives one value.
        /// </summary>
        public static ZCommonFacade getCommonFacadeInstance()
        {
            return new ZCommonFacade();
        }
    }

    /// <summary>
    /// Calls a stored procedure. The field list names its parameters; the values are joined with
    /// "|" and go in as the procedure's arguments in their order.
    /// </summary>
    public class ZBusinessFacade : BusinessRule
    {
        /// <summary>
        /// The rows the procedure selects.
        /// </summary>
        public DataTable getRows(string procedure, string fieldList, string values)
        {
            string[] args = values.Split('|');
            return DataOperator.ExecuteDataTable(Call(procedure, args.Length), args);
        }

        /// <summary>
        /// Runs the procedure; gives the number of rows it changed.
        /// </summary>
        public int alterRows(string procedure, string fieldList, string values)
        {
            string[] args = values.Split('|');
            return DataOperator.ExecuteNonQuery(Call(procedure, args.Length), args);
        }

        private static string Call(string procedure, int count)
        {
            string sql = "CALL " + procedure + "(";
            for (int i = 0; i < count; i++)
                sql += (i > 0 ? ", @p" : "@p") + i;
            return sql + ")";
        }
    }

    /// <summary>
    /// The facade whose getRows gives the first value of the first row ("" when there is none).
    /// </summary>
    public class ZCommonFacade : ZBusinessFacade
    {
        public new string getRows(string procedure, string fieldList, string values)
        {
            DataTable dt = base.getRows(procedure, fieldList, values);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }
    }
}
