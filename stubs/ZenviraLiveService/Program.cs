// Stand-in for the ZenviraLive web service (the vendor's online colour library) that 019's
// ZenviraLiveWebService and ZenviraLiveUtility call: an HTTP server on 127.0.0.1 taking form-field
// POSTs and answering with XML, from the data in its data folder (ZenviraLive.xml: users with their
// passwords, brand owners, palettes and the other library objects; Palettes/: the palettes' CxF
// files). The application reaches it through the ZenviraLive server list of its options
// (IPcmOptionsModel.ZenviraLiveServers), set to http://127.0.0.1:<port>.
// Start: mono ZenviraLiveService.exe [port [data folder]]   (port 0 or none picks a free port; the
// data folder defaults to ZenviraLiveData beside the program); "quit" on standard input stops it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZenviraLiveService
{
    public class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ZenviraLiveService.exe [port [data folder]]");
                return 2;
            }
            string dataFolder = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenviraLiveData");
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            ZenviraLiveServer server = new ZenviraLiveServer(dataFolder);
            server.Start(port);
            Console.WriteLine("ZenviraLive service listening on http://127.0.0.1:{0}/", port);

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
