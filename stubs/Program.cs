// Stand-in for the soft-switch (CTI) gateway that the program dials through (thecall.txt,
// 127.0.0.1,9300): a TCP server that greets each connection with a client id, takes click-to-dial
// requests (makecallrequest as XML, one a line), accepts those whose called number is well formed
// (3 to 20 digits), refuses the others, and logs each to the console. "ring" sends the number of an
// incoming call to the program's listener (CallListenPort in App.config, 9301).
//   Stubs.exe [port]                  run the gateway
//   Stubs.exe ring <number> [port]    send an incoming number
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using com._267go.cti.voice31;

namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length >= 2 && args[0] == "ring")
            {
                Ring(args[1], args.Length > 2 ? int.Parse(args[2]) : 9301);
                return;
            }
            int port = args.Length > 0 ? int.Parse(args[0]) : 9300;
            Serve(port, Console.Out);
            Console.WriteLine("gateway listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Sends the number of an incoming call to the program's listener on 127.0.0.1:port.
        /// </summary>
        public static void Ring(string number, int port)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            using (StreamWriter writer = new StreamWriter(client.GetStream()))
                writer.WriteLine(number);
        }

        /// <summary>
        /// Starts the gateway on 127.0.0.1:port, logging to log; Stop() on the result ends it.
        /// </summary>
        public static TcpListener Serve(int port, TextWriter log)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            log = TextWriter.Synchronized(log);
            Thread accept = new Thread(() =>
            {
                int clientId = 1000;
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        int id = ++clientId;
                        new Thread(() => Answer(client, id, log)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return listener;
        }

        private static void Answer(TcpClient client, int id, TextWriter log)
        {
            using (client)
            {
                try
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    writer.AutoFlush = true;
                    writer.WriteLine(id);
                    XmlSerializer serializer = new XmlSerializer(typeof(makecallrequest));
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        makecallrequest request = (makecallrequest)serializer.Deserialize(new StringReader(line));
                        bool ok = request.called != null && Regex.IsMatch(request.called, "^[0-9]{3,20}$");
                        log.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " client " + request.clientid + " user " + request.username
                            + " calls " + request.called + ": " + (ok ? "accepted" : "refused"));
                        writer.WriteLine(ok ? "OK" : "ERR number not well formed");
                    }
                }
                catch (IOException)
                {
                    // the client went away (NetTools.CanConnect only tries the connection)
                }
                catch (Exception ex)
                {
                    log.WriteLine("client " + id + ": " + ex.Message);
                }
            }
        }
    }
}
