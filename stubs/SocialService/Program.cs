// Stand-in for the social (MyZenvira) SOAP web service ("webtools") that 019's SocialUtility calls
// through webtoolsSoapClient and a raw SOAP upload: an HTTP server on 127.0.0.1 answering SOAP 1.1
// requests from the data in its data folder (Social.xml: customers with their passwords and the
// palette files shared with them; SharedFiles/: those files). The application reaches it through
// the options' SocialServiceUrl, set to http://127.0.0.1:<port>/webservices/webtools.asmx.
// Start: mono SocialService.exe [port [data folder]]   (port 0 or none picks a free port; the data
// folder defaults to SocialData beside the program); "quit" on standard input stops it.
using LoopbackHttp;

namespace SocialService
{
    public class Program
    {
        public static int Main(string[] args)
        {
            return LoopbackHttpServer.Run(args, "SocialService.exe [port [data folder]]", "SocialData",
                "Social service listening on http://127.0.0.1:{0}/webservices/webtools.asmx", dataFolder => new SocialServer(dataFolder));
        }
    }
}
