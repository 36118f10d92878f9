using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using com._267go.cti.voice31;

namespace Com
{
    /// <summary>
    /// The program's TCP client to the soft-switch gateway. Connect opens the one connection that
    /// every NetTools then sends on: the gateway greets it with a client id, and answers each
    /// request (one XML line) with a line that starts with "OK" when it takes the call.
    /// </summary>
    public class NetTools
    {
        private static TcpClient client;
        private static StreamReader reader;
        private static StreamWriter writer;
        /// <summary>
        /// The client id the gateway gave the open connection; 0 while there is none.
        /// </summary>
        public static int ClientId;
        private string host;
        private int port;

        public NetTools()
        {
        }

        public NetTools(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// Whether the gateway takes a connection at host and port.
        /// </summary>
        public bool CanConnect()
        {
            try
            {
                using (new TcpClient(host, port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the connection in place of the one before; returns the client id, 0 on failure.
        /// </summary>
        public int Connect()
        {
            if (client != null)
                client.Close();
            ClientId = 0;
            try
            {
                client = new TcpClient(host, port);
                client.ReceiveTimeout = 5000;
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
                writer.AutoFlush = true;
                int.TryParse(reader.ReadLine(), out ClientId);
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException)
            {
            }
            return ClientId;
        }

        /// <summary>
        /// Sends the request on the open connection; true when the gateway takes the call.
        /// </summary>
        public bool SendMessage(makecallrequest request)
        {
            if (ClientId == 0)
                return false;
            StringBuilder xml = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter xw = XmlWriter.Create(xml, settings))
                new XmlSerializer(typeof(makecallrequest)).Serialize(xw, request);
            try
            {
                writer.WriteLine(xml.ToString());
                string answer = reader.ReadLine();
                return answer != null && answer.StartsWith("OK");
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
