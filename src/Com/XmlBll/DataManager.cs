using System;
using System.Data;
using System.Security.Cryptography;
using System.Xml;
using Com.Server.AppCode.Rule;

namespace Com.XmlBll
{
    /// <summary>
    /// Gives the data managers of the system tables.
    /// </summary>
    public class DataManager
    {
        public SysBllDataManager NewSysBllDataManager()
        {
            return new SysBllDataManager();
        }
    }

    /// <summary>
    /// Runs the requests that come DES-encrypted (Tools.DESEncrypt of an XmlParam) on the one
    /// data layer.
    /// </summary>
    public class SysBllDataManager : BusinessRule
    {
        /// <summary>
        /// Decrypts the XmlParam and runs its SelectSql (with "and field = value" for each of its
        /// Where nodes); the rows come in a table of that name.
        /// Null when the text does not decrypt to an XmlParam with a SELECT.
        /// </summary>
        public DataTable GetTableBySqlcommand(string sqlCommand, string tableName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(Com.Belvolor.Tools.Tools.DESDecrypt(sqlCommand));
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is CryptographicException || ex is XmlException)
            {
                return null;
            }
            XmlElement node = doc.SelectSingleNode("Param/SelectSql") as XmlElement;
            if (node == null)
                return null;
            string sql = node.GetAttribute("sql");
            XmlNodeList wheres = node.SelectNodes("Where");
            object[] values = new object[wheres.Count];
            for (int i = 0; i < wheres.Count; i++)
            {
                sql += " and " + ((XmlElement)wheres[i]).GetAttribute("field") + " = @p" + i;
                values[i] = ((XmlElement)wheres[i]).GetAttribute("value");
            }
            DataTable dt = DataOperator.ExecuteDataTable(sql, values);
            dt.TableName = tableName;
            return dt;
        }

        /// <summary>
        /// Whether a row refers to this key of the table through a foreign key (a child row): such
        /// a row is in use.
        /// </summary>
        public bool IsThereAChild(string tableName, string keyField, string keyValue)
        {
            DataTable refs = DataOperator.ExecuteDataTable("select TABLE_NAME, COLUMN_NAME from information_schema.KEY_COLUMN_USAGE where TABLE_SCHEMA = database() and REFERENCED_TABLE_NAME = @p0 and REFERENCED_COLUMN_NAME = @p1", tableName, keyField);
            foreach (DataRow row in refs.Rows)
                if (Convert.ToInt64(DataOperator.ExecuteScalar("select count(*) from `" + row[0] + "` where `" + row[1] + "` = @p0", keyValue)) > 0)
                    return true;
            return false;
        }
    }
}
