// Stand-in for the social (MyZenvira) SOAP web service ("webtools") that 019's SocialUtility calls
// through webtoolsSoapClient and a raw SOAP upload: an HTTP server on 127.0.0.1 answering SOAP 1.1
// requests from the data in its data folder (Social.xml: customers with their passwords and the
// palette files shared with them; SharedFiles/: those files). The application reaches it through
// the options' SocialServiceUrl, set to http://127.0.0.1:<port>/webservices/webtools.asmx.
// Start: mono SocialService.exe [port [data folder]]   (port 0 or none picks a free port; the data
// folder defaults to SocialData beside the program); "quit" on standard input stops it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SocialService
{
    public class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: SocialService.exe [port [data folder]]");
                return 2;
            }
            string dataFolder = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SocialData");
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            SocialServer server = new SocialServer(dataFolder);
            server.Start(port);
            Console.WriteLine("Social service listening on http://127.0.0.1:{0}/webservices/webtools.asmx", port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    server.Stop();
                    return 0;
                }
            }
            // Standard input closed (started in the background): serve until killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
