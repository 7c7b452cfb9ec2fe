// Stand-in for the ZenviraLive web service (see Program.cs): the requests that 019's
// ZenviraLiveWebService and ZenviraLiveUtility make, answered from the data folder.
//   POST /4/User/DetailsXML               the signed-in user, with a fresh AlraLioAuth token
//   POST /4/User/ActivateXML/<key>        refused (InvalidActivationKey): no account is activated here
//   POST /4/<ObjectType>/ListXML[/...]    every object of that type in ZenviraLive.xml
//   POST /4/<ObjectType>/ListCXFGZ/<id>[/<revision>]
//                                         the download address of the palette's compressed CxF file
//   POST /4/CxF3Status/IndexXML/<request> the file's generation status (always complete, 100 %)
//   GET  /Files/<request>.cxf.gz          the gzip-compressed CxF file
// Every POST carries the form fields UserID and Password, checked against the users of the data;
// a wrong or missing one is answered with an Error document (code 7, InvalidUserIdPassword, and a
// text saying what was wrong), as are unknown objects (code 11, NoDataFound) and unknown requests
// (code 10, IncorrectEntitySpecified).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using LoopbackHttp;

namespace ZenviraLiveService
{
    public class ZenviraLiveServer : LoopbackHttpServer
    {
        private const int InvalidUserIdPassword = 7;
        private const int InvalidActivationKey = 15;
        private const int IncorrectEntitySpecified = 10;
        private const int NoDataFound = 11;
        private const int FileGenerationComplete = 2;

        private readonly string _dataFolder;
        private readonly XElement _catalog;
        private readonly Dictionary<string, byte[]> _generatedFiles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public ZenviraLiveServer(string dataFolder)
        {
            _dataFolder = dataFolder;
            _catalog = XDocument.Load(Path.Combine(dataFolder, "ZenviraLive.xml")).Root;
        }

        protected override void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string[] segments = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            try
            {
                if (request.HttpMethod == "GET" && segments.Length == 2 && segments[0] == "Files")
                {
                    SendFile(context, segments[1]);
                    return;
                }

                Dictionary<string, string> form = ReadForm(request);
                XElement answer = Answer(segments, form);
                Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.Url.AbsolutePath, answer.Name);
                Send(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XDocument(answer).ToString()));
            }
            catch (Exception exc)
            {
                Console.WriteLine("{0} {1} failed: {2}", request.HttpMethod, request.Url.AbsolutePath, exc.Message);
                Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(exc.Message));
            }
        }

        private XElement Answer(string[] segments, Dictionary<string, string> form)
        {
            if (segments.Length < 3 || segments[0] != "4")
            {
                return Error(IncorrectEntitySpecified, "Unknown request");
            }

            string userId;
            string password;
            form.TryGetValue("UserID", out userId);
            form.TryGetValue("Password", out password);
            if (string.IsNullOrEmpty(userId))
            {
                return Error(InvalidUserIdPassword, "The user id is empty");
            }
            XElement user = _catalog.Elements("User").FirstOrDefault(u => string.Equals((string)u.Element("Name"), userId, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                return Error(InvalidUserIdPassword, string.Format("The user [{0}] is not known", userId));
            }
            if ((string)user.Element("Password") != password)
            {
                return Error(InvalidUserIdPassword, string.Format("The password of user [{0}] is wrong", userId));
            }

            string objectType = segments[1];
            string operation = segments[2];
            if (objectType == "User" && operation == "DetailsXML")
            {
                XElement details = Published(user);
                details.Add(new XElement("AlraLioAuth", Guid.NewGuid().ToString("N")));
                return details;
            }
            if (objectType == "User" && operation == "ActivateXML")
            {
                return Error(InvalidActivationKey, "The activation key is not valid");
            }
            if (objectType == "CxF3Status" && operation == "IndexXML" && segments.Length > 3)
            {
                lock (_generatedFiles)
                {
                    if (!_generatedFiles.ContainsKey(segments[3]))
                    {
                        return Error(NoDataFound, string.Format("No file request [{0}]", segments[3]));
                    }
                }
                return new XElement("CxF3Status", new XElement("Status", FileGenerationComplete), new XElement("Percentage", 100));
            }
            if (operation == "ListXML")
            {
                IEnumerable<XElement> items = objectType == "User" ? new[] { user } : _catalog.Elements(objectType);
                return new XElement(objectType + "List", items.Select(Published));
            }
            if (objectType == "Palette" && operation == "ListCXFGZ" && segments.Length > 3)
            {
                return PrepareDownload(segments[3]);
            }
            return Error(IncorrectEntitySpecified, string.Format("Unknown request {0}/{1}", objectType, operation));
        }

        /// <summary>
        /// Compresses the palette's CxF file and keeps it under a new request id, which names the
        /// download address.
        /// </summary>
        private XElement PrepareDownload(string paletteId)
        {
            XElement palette = _catalog.Elements("Palette").FirstOrDefault(p => string.Equals((string)p.Element("ID"), paletteId, StringComparison.OrdinalIgnoreCase));
            if (palette == null || palette.Element("File") == null)
            {
                return Error(NoDataFound, string.Format("No palette [{0}]", paletteId));
            }

            byte[] cxf = File.ReadAllBytes(Path.Combine(_dataFolder, "Palettes", (string)palette.Element("File")));
            MemoryStream compressed = new MemoryStream();
            using (GZipStream zip = new GZipStream(compressed, CompressionMode.Compress))
            {
                zip.Write(cxf, 0, cxf.Length);
            }
            string requestId = Guid.NewGuid().ToString("N");
            lock (_generatedFiles)
            {
                _generatedFiles[requestId + ".cxf"] = compressed.ToArray();
            }

            DateTime now = DateTime.UtcNow;
            return new XElement("Palette",
                new XElement("FileURL", string.Format("{0}/Files/{1}.cxf.gz", BaseUrl, requestId)),
                new XElement("EstCompletion", now.ToString("s", CultureInfo.InvariantCulture)),
                new XElement("ExpiryDate", now.AddDays(1).ToString("s", CultureInfo.InvariantCulture)));
        }

        private void SendFile(HttpListenerContext context, string fileName)
        {
            byte[] data;
            lock (_generatedFiles)
            {
                _generatedFiles.TryGetValue(Path.GetFileNameWithoutExtension(fileName), out data);
            }
            Console.WriteLine("GET /Files/{0} -> {1}", fileName, data == null ? "not found" : data.Length + " bytes");
            if (data == null)
            {
                Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            Send(context, 200, "application/x-gzip", data);
        }

        /// <summary>
        /// A copy of a data element without what the service keeps to itself (password, file name).
        /// </summary>
        private static XElement Published(XElement item)
        {
            XElement copy = new XElement(item);
            copy.Elements().Where(child => child.Name == "Password" || child.Name == "File").Remove();
            return copy;
        }

        private static XElement Error(int code, string text)
        {
            return new XElement("Error", new XElement("ErrorCode", code), new XElement("ErrorText", text));
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                form[Unescape(parts[0])] = parts.Length > 1 ? Unescape(parts[1]) : string.Empty;
            }
            return form;
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
