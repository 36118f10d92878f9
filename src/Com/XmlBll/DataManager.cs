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
    }
}
