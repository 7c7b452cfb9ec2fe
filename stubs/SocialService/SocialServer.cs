// Stand-in for the social SOAP web service (see Program.cs): the operations 019's SocialUtility
// uses, dispatched by the name of the SOAP body's element and answered in its namespace.
//   GetCustomerID(Username, Password)     the customer's id (user name or e-mail address), 0 when wrong
//   GetBinaryFileList(Customer_ID)        "1", the id, then nine strings per file shared with the
//                                         customer: id, name, date sent, address, sender's id, name
//                                         and e-mail address, size in bytes, meta text
//   GetBinaryFileFromDB(ownerID, fileID)  the file's bytes (base64); a SOAP fault when it is not the
//                                         owner's
//   UploadBinaryFile(From_Customer_ID, Customer_Emails, Binary_File, Binary_Filename, Binary_Meta)
//                                         shares the file with each known address: "1", the new
//                                         file id, the number of recipients, the unknown addresses
//   GET /SharedFiles/<id>                 the file's bytes (the address in the file list)
// Uploaded files are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using LoopbackHttp;

namespace SocialService
{
    public class SocialServer : LoopbackHttpServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private class SharedFile
        {
            public int FileId;
            public string Name;
            public int FromCustomerId;
            public int ToCustomerId;
            public string Sent;
            public string Meta;
            public byte[] Data;
        }

        private readonly List<XElement> _customers;
        private readonly List<SharedFile> _files = new List<SharedFile>();

        public SocialServer(string dataFolder)
        {
            XElement data = XDocument.Load(Path.Combine(dataFolder, "Social.xml")).Root;
            _customers = data.Elements("Customer").ToList();
            foreach (XElement file in data.Elements("SharedFile"))
            {
                _files.Add(new SharedFile
                {
                    FileId = (int)file.Element("FileID"),
                    Name = (string)file.Element("Name"),
                    FromCustomerId = (int)file.Element("FromCustomerID"),
                    ToCustomerId = (int)file.Element("ToCustomerID"),
                    Sent = (string)file.Element("Sent"),
                    Meta = (string)file.Element("Meta"),
                    Data = File.ReadAllBytes(Path.Combine(dataFolder, "SharedFiles", (string)file.Element("File")))
                });
            }
        }

        protected override void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod == "GET")
            {
                SharedFile file = null;
                int fileId;
                if (request.Url.AbsolutePath.StartsWith("/SharedFiles/") && int.TryParse(request.Url.Segments.Last(), out fileId))
                {
                    lock (_files)
                    {
                        file = _files.FirstOrDefault(f => f.FileId == fileId);
                    }
                }
                Console.WriteLine("GET {0} -> {1}", request.Url.AbsolutePath, file == null ? "not found" : file.Data.Length + " bytes");
                Send(context, file == null ? 404 : 200, "application/octet-stream", file == null ? new byte[0] : file.Data);
                return;
            }

            XElement operation = null;
            try
            {
                operation = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
                object result = Call(operation.Name.LocalName, operation);
                Console.WriteLine("{0} -> {1}", operation.Name.LocalName, result is string[] ? string.Join(",", (string[])result)
                    : result is byte[] ? ((byte[])result).Length + " bytes" : result);
                XNamespace ns = operation.Name.Namespace;
                XElement resultElement = new XElement(ns + (operation.Name.LocalName + "Result"));
                if (result is string[])
                {
                    resultElement.Add(((string[])result).Select(s => new XElement(ns + "string", s)));
                }
                else if (result is byte[])
                {
                    resultElement.Value = Convert.ToBase64String((byte[])result);
                }
                else
                {
                    resultElement.Value = Convert.ToString(result, CultureInfo.InvariantCulture);
                }
                SendEnvelope(context, 200, new XElement(ns + (operation.Name.LocalName + "Response"), resultElement));
            }
            catch (Exception exc)
            {
                Console.WriteLine("{0} failed: {1}", operation == null ? "request" : operation.Name.LocalName, exc.Message);
                SendEnvelope(context, 500, new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"), new XElement("faultstring", exc.Message)));
            }
        }

        private object Call(string operationName, XElement operation)
        {
            switch (operationName)
            {
                case "GetCustomerID":
                    return GetCustomerId(Parameter(operation, "Username"), Parameter(operation, "Password"));
                case "GetBinaryFileList":
                    return GetBinaryFileList(int.Parse(Parameter(operation, "Customer_ID"), CultureInfo.InvariantCulture));
                case "GetBinaryFileFromDB":
                    return GetBinaryFileFromDb(int.Parse(Parameter(operation, "ownerID"), CultureInfo.InvariantCulture),
                        int.Parse(Parameter(operation, "fileID"), CultureInfo.InvariantCulture));
                case "UploadBinaryFile":
                    return UploadBinaryFile(int.Parse(Parameter(operation, "From_Customer_ID"), CultureInfo.InvariantCulture),
                        Parameter(operation, "Customer_Emails"), Convert.FromBase64String(Parameter(operation, "Binary_File")),
                        Parameter(operation, "Binary_Filename"), Parameter(operation, "Binary_Meta"));
                default:
                    throw new InvalidOperationException("Unknown operation " + operationName);
            }
        }

        private int GetCustomerId(string userName, string password)
        {
            XElement customer = FindCustomer(c => string.Equals((string)c.Element("Name"), userName, StringComparison.OrdinalIgnoreCase)
                || string.Equals((string)c.Element("Email"), userName, StringComparison.OrdinalIgnoreCase));
            return customer != null && (string)customer.Element("Password") == password ? (int)customer.Element("ID") : 0;
        }

        private string[] GetBinaryFileList(int customerId)
        {
            List<string> tokens = new List<string> { "1", customerId.ToString(CultureInfo.InvariantCulture) };
            lock (_files)
            {
                foreach (SharedFile file in _files.Where(f => f.ToCustomerId == customerId))
                {
                    XElement sender = FindCustomer(c => (int)c.Element("ID") == file.FromCustomerId);
                    tokens.Add(file.FileId.ToString(CultureInfo.InvariantCulture));
                    tokens.Add(file.Name);
                    tokens.Add(file.Sent);
                    tokens.Add(string.Format("{0}/SharedFiles/{1}", BaseUrl, file.FileId));
                    tokens.Add(file.FromCustomerId.ToString(CultureInfo.InvariantCulture));
                    tokens.Add(sender == null ? string.Empty : (string)sender.Element("Name"));
                    tokens.Add(sender == null ? string.Empty : (string)sender.Element("Email"));
                    tokens.Add(file.Data.Length.ToString(CultureInfo.InvariantCulture));
                    tokens.Add(file.Meta);
                }
            }
            return tokens.ToArray();
        }

        private byte[] GetBinaryFileFromDb(int ownerId, int fileId)
        {
            lock (_files)
            {
                SharedFile file = _files.FirstOrDefault(f => f.FileId == fileId && f.ToCustomerId == ownerId);
                if (file == null)
                {
                    throw new InvalidOperationException(string.Format("File {0} is not shared with customer {1}", fileId, ownerId));
                }
                return file.Data;
            }
        }

        private string[] UploadBinaryFile(int fromCustomerId, string emails, byte[] data, string fileName, string meta)
        {
            if (FindCustomer(c => (int)c.Element("ID") == fromCustomerId) == null)
            {
                return new[] { "0", "0", "0", string.Empty };
            }
            List<string> unknown = new List<string>();
            int recipients = 0;
            int fileId;
            lock (_files)
            {
                fileId = _files.Count == 0 ? 1 : _files.Max(f => f.FileId) + 1;
                foreach (string email in emails.Split(',').Select(e => e.Trim()).Where(e => e.Length > 0))
                {
                    XElement recipient = FindCustomer(c => string.Equals((string)c.Element("Email"), email, StringComparison.OrdinalIgnoreCase));
                    if (recipient == null)
                    {
                        unknown.Add(email);
                        continue;
                    }
                    _files.Add(new SharedFile
                    {
                        FileId = fileId,
                        Name = fileName,
                        FromCustomerId = fromCustomerId,
                        ToCustomerId = (int)recipient.Element("ID"),
                        Sent = DateTime.UtcNow.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        Meta = meta,
                        Data = data
                    });
                    recipients++;
                }
            }
            return new[] { "1", fileId.ToString(CultureInfo.InvariantCulture), recipients.ToString(CultureInfo.InvariantCulture), string.Join(",", unknown) };
        }

        private XElement FindCustomer(Func<XElement, bool> predicate)
        {
            return _customers.FirstOrDefault(predicate);
        }

        private static string Parameter(XElement operation, string name)
        {
            XElement parameter = operation.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return parameter == null ? null : parameter.Value;
        }

        private static void SendEnvelope(HttpListenerContext context, int statusCode, XElement body)
        {
            XDocument envelope = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName), new XElement(Soap + "Body", body)));
            Send(context, statusCode, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting)));
        }
    }
}
