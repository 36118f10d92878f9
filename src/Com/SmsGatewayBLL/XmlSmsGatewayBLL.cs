using System.Reflection;
using System.Xml;
using Com.SmsEntity;
using Com.XmlBll;

namespace Com.SmsGatewayBLL
{
    /// <summary>
    /// Builds the XML of a send for the SMS gateway at that address.
    /// </summary>
    public class XmlSmsGatewayBLL
    {
        private readonly string gateway;
        private readonly string connectionStr;
        private readonly string dataBaseType;

        public XmlSmsGatewayBLL(string gateway, string connectionStr, string dataBaseType)
        {
            this.gateway = gateway;
            this.connectionStr = connectionStr;
            this.dataBaseType = dataBaseType;
        }

        /// <summary>
        /// Adds the send as an SmsSend node (one attribute per field) and gives the XML.
        /// </summary>
        public string AddSmsXml(XmlParam xmlParam, SmsSendEntity entity)
        {
            XmlElement node = xmlParam.AddNodeToTop("SmsSend");
            foreach (PropertyInfo field in typeof(SmsSendEntity).GetProperties())
                xmlParam.AddNodeAttribute(node, field.Name, (string)field.GetValue(entity, null) ?? "");
            return xmlParam.xml;
        }
    }
}
