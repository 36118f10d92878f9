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
        /// Decrypts the XmlParam and runs its SelectSql; the rows come in a table of that name.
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
            DataTable dt = DataOperator.ExecuteDataTable(node.GetAttribute("sql"));
            dt.TableName = tableName;
            return dt;
        }
    }
}
