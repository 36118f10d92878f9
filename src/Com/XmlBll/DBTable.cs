using System.Data;

namespace Com.XmlBll
{
    /// <summary>
    /// A table of query results.
    /// </summary>
    public class DBTable : DataTable
    {
    }
}
