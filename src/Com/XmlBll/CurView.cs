using System.Collections.Generic;
using System.Data;
using Com.Server.AppCode.DAO;

namespace Com.XmlBll
{
    /// <summary>
    /// Views of query results.
    /// </summary>
    public static class CurView
    {
        /// <summary>
        /// The first column of the rows the SQL selects, each mapped to its second column.
        /// </summary>
        public static Dictionary<string, string> GetDictValueByFSql(string sql)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow row in new DataOperator().ExecuteDataTable(sql).Rows)
                dict[row[0].ToString()] = row[1].ToString();
            return dict;
        }

        /// <summary>
        /// The rows of dt as a DBTable.
        /// </summary>
        public static DBTable GetDBTable(DataTable dt, XmlParam xmlParam, Dictionary<string, string> columns, object filter, object order, string groupColumn)
        {
            DBTable table = new DBTable();
            table.Merge(dt);
            return table;
        }
    }
}
