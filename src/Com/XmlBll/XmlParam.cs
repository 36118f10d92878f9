using System.Xml;

namespace Com.XmlBll
{
    /// <summary>
    /// A request as XML: the root Param holds one node per part of the request (the SELECT in
    /// SelectSql, attribute nodes such as Attribute).
    /// </summary>
    public class XmlParam
    {
        private readonly XmlDocument doc = new XmlDocument();

        public XmlParam()
        {
            doc.AppendChild(doc.CreateElement("Param"));
        }

        /// <summary>
        /// The request as XML text.
        /// </summary>
        public string xml
        {
            get { return doc.OuterXml; }
        }

        /// <summary>
        /// Adds the SELECT to run (attribute sql of a SelectSql node) and gives its node.
        /// </summary>
        public XmlElement getSelectSqlNode(string sql)
        {
            XmlElement node = doc.CreateElement("SelectSql");
            node.SetAttribute("sql", sql);
            doc.DocumentElement.AppendChild(node);
            return node;
        }

        /// <summary>
        /// Adds a node of that name as the first child of the root.
        /// </summary>
        public XmlElement AddNodeToTop(string name)
        {
            XmlElement node = doc.CreateElement(name);
            doc.DocumentElement.PrependChild(node);
            return node;
        }

        public void AddNodeAttribute(XmlElement node, string name, string value)
        {
            node.SetAttribute(name, value);
        }

        /// <summary>
        /// The types of the values of a where (DataType.String).
        /// </summary>
        public readonly XmlDataType DataType = new XmlDataType();

        /// <summary>
        /// Adds "and field = value" to the SELECT of the node (a Where node; the value goes in as a
        /// parameter).
        /// </summary>
        public void AddSelectSqlWhere(XmlElement selectNode, string field, string value, string dataType)
        {
            XmlElement node = doc.CreateElement("Where");
            node.SetAttribute("field", field.Trim());
            node.SetAttribute("value", value);
            node.SetAttribute("type", dataType);
            selectNode.AppendChild(node);
        }

        public class XmlDataType
        {
            public readonly string String = "String";
        }
    }
}
