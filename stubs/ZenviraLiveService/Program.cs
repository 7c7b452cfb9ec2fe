// Stand-in for the ZenviraLive web service (the vendor's online colour library) that 019's
// ZenviraLiveWebService and ZenviraLiveUtility call: an HTTP server on 127.0.0.1 taking form-field
// POSTs and answering with XML, from the data in its data folder (ZenviraLive.xml: users with their
// passwords, brand owners, palettes and the other library objects; Palettes/: the palettes' CxF
// files). The application reaches it through the ZenviraLive server list of its options
// (IPcmOptionsModel.ZenviraLiveServers), set to http://127.0.0.1:<port>.
// Start: mono ZenviraLiveService.exe [port [data folder]]   (port 0 or none picks a free port; the
// data folder defaults to ZenviraLiveData beside the program); "quit" on standard input stops it.
using LoopbackHttp;

namespace ZenviraLiveService
{
    public class Program
    {
        public static int Main(string[] args)
        {
            return LoopbackHttpServer.Run(args, "ZenviraLiveService.exe [port [data folder]]", "ZenviraLiveData",
                "ZenviraLive service listening on http://127.0.0.1:{0}/", dataFolder => new ZenviraLiveServer(dataFolder));
        }
    }
}
