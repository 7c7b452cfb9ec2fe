// The part the loopback stand-ins of the application's web services share (stubs/SocialService for the social
// SOAP service, stubs/ZenviraLiveService for the ZenviraLive service): an HTTP server on 127.0.0.1 that hands each
// request to the service on a pool thread, and the start of such a service program.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LoopbackHttp
{
    public abstract class LoopbackHttpServer
    {
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>The server's address: http://127.0.0.1:&lt;port&gt;.</summary>
        protected string BaseUrl { get; private set; }

        /// <summary>
        /// The service program: "[port [data folder]]" (port 0 or none picks a free port; the data folder defaults to
        /// dataFolderName beside the program). It prints the listening line (the address formatted with the port) and
        /// serves until "quit" comes on standard input, or until killed when standard input is closed.
        /// </summary>
        public static int Run(string[] args, string usage, string dataFolderName, string listeningFormat, Func<string, LoopbackHttpServer> createServer)
        {
            int port = 0;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: " + usage);
                return 2;
            }
            string dataFolder = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFolderName);
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            LoopbackHttpServer server = createServer(dataFolder);
            server.Start(port);
            Console.WriteLine(listeningFormat, port);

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

        public void Start(int port)
        {
            BaseUrl = string.Format("http://127.0.0.1:{0}", port);
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            Thread acceptor = new Thread(Accept) { IsBackground = true };
            acceptor.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Accept()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => Serve(context));
            }
        }

        /// <summary>Answers one request (on a pool thread).</summary>
        protected abstract void Serve(HttpListenerContext context);

        protected static void Send(HttpListenerContext context, int statusCode, string contentType, byte[] data)
        {
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
