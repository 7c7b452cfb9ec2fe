/*
 * Talks to a remote XML web service over HTTP POST. It validates and activates the user's
 * credentials, fetches catalog lists, asks for palette download URLs and polls the status of the
 * file the server is generating. Most requests copy the configured server list and try the servers
 * in order, moving to the next one only when the call throws. Every request carries login form
 * fields built from Credentials, and any AlraLioAuth value in a response is written back into
 * Credentials so that later requests send it. Responses pass through HandleWebServerErrorResponse,
 * which raises the XML and error events and decides whether the response counts as a failure. The
 * Begin* methods run the synchronous calls through _delegateHelper.BeginInvoke and deliver their
 * results to callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaRo.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Network;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using System.Xml.Linq;
using System.Text;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// One shared instance per container, so Credentials, the event handlers and the AlraLioAuth
    /// token it keeps are common to every caller.
    /// </summary>
    [InjectedSingleton]
    public class ZenviraLiveWebService : IZenviraLiveWebService
    {
        private readonly ILogger _logger;
        private readonly IDelegateHelper _delegateHelper;
        /// <summary>
        /// Supplies the server list through ZenviraLiveServers, and the flags for response logging
        /// and the extra download form fields.
        /// </summary>
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IZenviraLiveWebServiceObjectFactory _zenviraLiveWebServiceObjectFactory;
        private readonly IHardwareInfoModel _hardwareInfoModel;
        /// <summary>
        /// Used only to inspect WebExceptions for an HTTP 417 response.
        /// </summary>
        private readonly INetworkFactory _networkFactory;
        private readonly IFileUtility _fileUtility;
        private readonly IAppFileUtility _appFileUtility;
        /// <summary>
        /// Used only to time download-URL requests for the debug log.
        /// </summary>
        private readonly IDateTimeUtility _dateTimeUtility;
        /// <summary>
        /// Derives the status request ID from the file name in a download URL.
        /// </summary>
        private readonly IUrlLogic _urlLogic;

        /// <summary>
        /// Inserted as the path segment after the server in every URL built here, as in BuildUrlFor
        /// and the literal User and CxF3Status paths.
        /// </summary>
        private const int WebServiceVersion = 4;
        /// <summary>
        /// Compared with the root element's local name, so a namespace on the root does not stop it
        /// from matching.
        /// </summary>
        private const string ErrorNodeName = "Error";
        private const string StatusNodeName = "Status";
        /// <summary>
        /// Child element names read from a CxF3Status response.
        /// </summary>
        private const string PercentageNodeName = "Percentage";

		/// <summary>
		/// Only stores the dependencies. No request is made here, and Credentials stays null until
		/// a caller sets it.
		/// </summary>
		public ZenviraLiveWebService( ILogger logger, IDelegateHelper delegateHelper, IPcmOptionsModel pcmOptionsModel,
                                      IZenviraLiveWebServiceObjectFactory zenviraLiveWebServiceObjectFactory, IHardwareInfoModel hardwareInfoModel,
                                      INetworkFactory networkFactory, IFileUtility fileUtility, IAppFileUtility appFileUtility, IDateTimeUtility dateTimeUtility,
                                      IUrlLogic urlLogic)
        {
            _logger = logger;
            _delegateHelper = delegateHelper;
            _pcmOptionsModel = pcmOptionsModel;
            _zenviraLiveWebServiceObjectFactory = zenviraLiveWebServiceObjectFactory;
            _hardwareInfoModel = hardwareInfoModel;
            _networkFactory = networkFactory;
            _fileUtility = fileUtility;
            _appFileUtility = appFileUtility;
            _dateTimeUtility = dateTimeUtility;
            _urlLogic = urlLogic;
        }

        /// <summary>
        /// Write-only from outside. Every request builds its login fields from it, and
        /// UpdateAlraLioAuthInCredentials changes its AlraLioAuth in place.
        /// </summary>
        public Credentials Credentials { private get; set; }
        /// <summary>
        /// When true, each response document that has a root is raised as a string through
        /// XmlDocumentReceived, before any error check.
        /// </summary>
        public bool ShouldPublishXmlDocumentReceivedEvents { get; set; }

        /// <summary>
        /// Raised only from HandleWebServerErrorResponse, and never for NotSet.
        /// </summary>
        public event Action<ZenviraLiveWebServiceError> ErrorReceived;
        /// <summary>
        /// Raised with the server string that answered. In CallWebService this includes a server
        /// that answered with an Error document.
        /// </summary>
        public event Action<string> ServerReachedSuccessfully;
        /// <summary>
        /// Carries the full text of the document, error documents included.
        /// </summary>
        public event Action<string> XmlDocumentReceived;

        /// <summary>
        /// The member names become URL path segments through ToString in BuildUrlFor, so renaming a
        /// member changes the requested path. Only ListXML and ListCXFGZ are used in this class.
        /// </summary>
        private enum ListTypes
        {
            ListXML,
            ListCXF,
            ListCXFZ,
            ListCXFGZ
        }

        /// <summary>
        /// Succeeds at the first server that answers without throwing and whose response is not an
        /// error. A thrown call moves on to the next server. An error response ends the method at
        /// once with Failure.
        /// </summary>
        public WebServiceRequestResult CanConnectWithCredentials()
        {
            List<string> servers = GetServerListCopy();
            // With no servers configured this returns Failure, not ServerUnreachable.
            if (servers.Count == 0)
            {
                return WebServiceRequestResult.Failure;
            }

            for (int i = 0; i < servers.Count; i++)
            {
                string server = servers[i];
                // The path is the server, then WebServiceVersion, then User/DetailsXML, and the
                // user fields go in the form body.
                string url = server.AppendIfDoesEndWithString("/") + WebServiceVersion + "/User/DetailsXML";
                HttpPost post = new HttpPost
                {
                    Url = url,
                    FormFields = CreateLoginFormFields()
                };

                XDocument response;
                try
                {
                    response = post.CallWebService();
                }
                catch (Exception exc)
                {
                    // The message is chosen by position: with servers left it says a retry
                    // follows, otherwise it gives the final wording. The arguments are server, a
                    // newline and the exception, and both formats use {0} and {2}.
                    LogErrorMessageBasedOnServers(servers, i, "Error validating user credentials with server [{0}], " +
                        "trying next server:" + Environment.NewLine + "{2}", "Error validating user credentials with server [{0}]:" + 
                        Environment.NewLine + "{2}", server, Environment.NewLine, exc);
                    // Runs before continue, so a 417 from this server turns off Expect100Continue
                    // before the next server is tried.
                    CheckWebException(exc);
                    continue;
                }

                // A null document, a root-less one or a recognized error code all land here. Later
                // servers are not asked.
                if (HandleWebServerErrorResponse(response))
                {
                    LogErrorMessageBasedOnServers(servers, i, "Bad response validating user credentials with [{0}], " +
                        "trying next server", "Bad response validating user credentials with server [{0}]", server);
                    return WebServiceRequestResult.Failure;
                }

                // Stores any new AlraLioAuth before the success event, so handlers already see the
                // updated Credentials.
                UpdateAlraLioAuthInCredentials(response);
                _delegateHelper.Invoke(ServerReachedSuccessfully, server);
                return WebServiceRequestResult.Success;
            }

            // Reached only when every server threw.
            _logger.Error("Error validating user credentials with all servers");
            return WebServiceRequestResult.ServerUnreachable;
        }

        /// <summary>
        /// Inspects only WebException. Any other exception type returns straight away.
        /// </summary>
        private void CheckWebException(Exception exc)
        {
            System.Net.WebException webExc = exc as System.Net.WebException;
            if (webExc == null)
            {
                return;
            }

            // The parser reports whether the failed request had an HTTP response and what its
            // status code was.
            IWebExceptionParser parser = _networkFactory.CreateWebExceptionParser(webExc);

            if (parser.HasResponse && parser.ResponseStatusCode == System.Net.HttpStatusCode.ExpectationFailed)
            {
                // ServicePointManager.Expect100Continue is process-wide, so this affects every
                // later HttpWebRequest-based request in the application. Nothing here sets it back
                // to true.
                System.Net.ServicePointManager.Expect100Continue = false;
                _logger.Info("Turning off global expect 100 continue behavior to handle 417 errors");
            }
        }

        /// <summary>
        /// Unlike CanConnectWithCredentials and CallWebService, this asks only the first configured
        /// server and has no failover.
        /// </summary>
        public WebServiceRequestResult Activate()
        {
            List<string> servers = GetServerListCopy();
            if (servers.Count < 1)
            {
                return WebServiceRequestResult.Failure;
            }

            string server = servers[0];
            // The ActivationKey becomes the last path segment. If Credentials is null, this line
            // throws NullReferenceException before CreateLoginFormFields can raise its own
            // ApplicationException.
            string url = server.AppendIfDoesEndWithString("/") + WebServiceVersion + "/User/ActivateXML/" + Credentials.ActivationKey;

            HttpPost post = new HttpPost
            {
                Url = url,
                FormFields = CreateLoginFormFields()
            };

            XDocument response;
            try
            {
                response = post.CallWebService();
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Error activating user with server [{0}]:{1}{2}", server, Environment.NewLine, exc);
                // Any exception maps to ServerUnreachable. No 417 check runs here, unlike
                // CanConnectWithCredentials.
                return WebServiceRequestResult.ServerUnreachable;
            }

            if (HandleWebServerErrorResponse(response))
            {
                _logger.ErrorFormat("Bad response activating user credentials with server [{0}]", server);
                return WebServiceRequestResult.Failure;
            }

            UpdateAlraLioAuthInCredentials(response);
            _delegateHelper.Invoke(ServerReachedSuccessfully, server);
            return WebServiceRequestResult.Success;
        }

        /// <summary>
        /// Takes the token from whatever response last reached it. A response without an
        /// AlraLioAuth element leaves the stored token unchanged.
        /// </summary>
        private void UpdateAlraLioAuthInCredentials(XDocument response)
        {
            if (response == null || response.Root == null)
            {
                return;
            }

            // Looks only at direct children of the root, by full name, so a nested or namespaced
            // AlraLioAuth element is not picked up.
            var alralioAuthNode = response.Root.Elements().FirstOrDefault(x => x.Name == "AlraLioAuth");
            if (alralioAuthNode != null)
            {
                // A response reaches this line only from a request that first built login fields,
                // so Credentials is already non-null here.
                Credentials.AlraLioAuth = alralioAuthNode.Value;
            }


            var eulaStatusNode = response.Root.Elements().FirstOrDefault(x => x.Name == "EULAStatus");
            if (eulaStatusNode == null)
            {
                return;
            }

            // Only the values "20" and "21" are logged. Any other value is ignored, and in no case
            // is the response treated as failed.
            switch (eulaStatusNode.Value)
            {
                case "20":
                    _logger.Error("EULA Not Accepted but within Grace Period");
                    break;
                case "21":
                    _logger.Error("EULA Not Accepted");
                    break;
            }
            
        }

        /// <summary>
        /// Builds a new dictionary on every call, so callers can add fields to one post without
        /// affecting any other.
        /// </summary>
        private Dictionary<string, object> CreateLoginFormFields()
        {
            if (Credentials == null)
            {
                // Every request path comes through here, so an unset Credentials stops each
                // request before anything is sent.
                throw new ApplicationException("Cannot set login parameters without credentials set.");
            }

            // The hardware ID is read again on every request rather than cached.
            string hardwareId = _hardwareInfoModel.GetHardwareId();

            var dictionary = new Dictionary<string, object>
            {
                {"UserID", Credentials.Username},
                {"Password", Credentials.Password},
                {"ApplicationID", "PLV-PCMNEW"},
                {"MachineID", hardwareId}
            };

            // The AlraLioAuth field is sent only once a value is present, whether a caller set it
            // or an earlier response stored it.
            if (!Credentials.AlraLioAuth.IsNullOrEmpty())
            {
                dictionary.Add("AlraLioAuth", Credentials.AlraLioAuth);
            }

            return dictionary;
        }

        private List<string> GetServerListCopy()
        {
            // Copies the list so the index-based loops work on a fixed snapshot, even if the
            // options change during the requests.
            return _pcmOptionsModel.ZenviraLiveServers.ToList();
        }

        /// <summary>
        /// Each read makes a full network request; nothing is cached. The document goes to the
        /// factory as it is, even when every server failed.
        /// </summary>
        public IList<IBrandOwner> BrandOwners
        {
            get
            {
                var doc = CallWebService(ObjectTypes.BrandOwner);
                return _zenviraLiveWebServiceObjectFactory.BrandOwnersFromDocument(doc);
            }
        }

        /// <summary>
        /// Reads a saved response from disk. It makes no request, runs no error check, updates no
        /// token and raises no event.
        /// </summary>
        public IList<IBrandOwner> GetBrandOwnersFromCachedResponse(string cachedResponsePath)
        {
            // XDocument.Load throws if the file is missing or is not well-formed XML.
            var doc = XDocument.Load(cachedResponsePath);
            return _zenviraLiveWebServiceObjectFactory.BrandOwnersFromDocument(doc);
        }

        public IBrandOwner GetBrandOwnerForId(Guid brandOwnerId)
        {
            var doc = CallWebService(ObjectTypes.BrandOwner);
            // Downloads the whole list and then searches it. Returns null when no item has that
            // ID.
            return _zenviraLiveWebServiceObjectFactory.BrandOwnersFromDocument(doc).FirstOrDefault(x => x.ID == brandOwnerId);
        }

        public void BeginGetBrandOwnerForId(Guid brandOwnerID, Action<IBrandOwner> callBack)
        {
            // No exception callback is passed, so if the lookup throws, the callback still runs
            // and receives null.
            Func<Guid, IBrandOwner> function = GetBrandOwnerForId;
            BeginGetItem(function, brandOwnerID, callBack);

        }

        public void BeginGetBrandOwners(Action<IList<IBrandOwner>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IBrandOwner>> function = () => BrandOwners;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        /// <summary>
        /// Returns the first non-null document from the servers, taken in order. Returns null only
        /// when the list is empty or every server threw. An Error document is returned to the
        /// caller as it is, after HandleWebServerErrorResponse has raised the events for it.
        /// </summary>
        private XDocument CallWebService(ObjectTypes objectType, IDictionary<string, object> additionalFormFields = null,
                                         ListTypes listType = ListTypes.ListXML)
        {
            XDocument retVal = null;
            List<string> servers = GetServerListCopy();

            for (int i = 0; i < servers.Count; i++)
            {
                var server = servers[i];
                var post = CreateHttpPost(server, objectType, listType);
                if (additionalFormFields != null)
                {
                    // The extra fields go only into this post's own, newly built form fields.
                    post.FormFields.AddRange(additionalFormFields);
                }

                try
                {
                    retVal = post.CallWebService();
                }
                catch (Exception exc)
                {
                    LogErrorMessageBasedOnServers(servers, i, "Error getting {0} from server {1}, trying next server:" +
                        "{2}{3}", "Error getting {0} from server {1}:{2}{3}", objectType, server, Environment.NewLine, exc);
                    continue;
                }

                // Any non-null document ends the loop, an Error document included, so error
                // responses are not retried on other servers.
                if (retVal != null)
                {
                    _delegateHelper.Invoke(ServerReachedSuccessfully, server);
                    break;
                }
            }

            // With a single server, the per-server log line has already reported the failure, so
            // this summary is skipped.
            if (retVal == null && servers.Count > 1)
            {
                _logger.ErrorFormat("Didn't get a valid response for {0} on all servers", objectType);
            }

            if (_pcmOptionsModel.ShouldLogServerResponses && retVal != null)
            {
                // For ObjectTypes.Palette this gives Request_Palette.xml in the log folder. Each
                // new response for the same type overwrites the file.
                var fileName = string.Format("{0}_{1}{2}", "Request", objectType, ".xml");
                var path = _fileUtility.CombinePath(_appFileUtility.GetSpecialAppFolder(SpecialAppFolder.Log), fileName);
                retVal.Save(path);
            }

            // The return value is ignored. The call is made for its side effects: the
            // XmlDocumentReceived and ErrorReceived events and the error log.
            HandleWebServerErrorResponse(retVal);
            UpdateAlraLioAuthInCredentials(retVal);
            return retVal;
        }

        /// <summary>
        /// Picks the message by whether another server comes after this index. With 3 servers,
        /// index 1 gives 1 + 1 &lt; 3, the retry wording; index 2 gives 3 &lt; 3, which is false,
        /// so the final wording is used. Both messages share the same args.
        /// </summary>
        private void LogErrorMessageBasedOnServers(IList<string> servers, int serverIndex, string serversRemainingMessage,
            string noServersRemainingMessage, params object[] args)
        {
            _logger.ErrorFormat(serverIndex + 1 < servers.Count ? serversRemainingMessage : noServersRemainingMessage, args);
        }

        /// <summary>
        /// Returns true when the response should count as a failure. Events are raised here, so
        /// every caller that passes a document triggers them.
        /// </summary>
        private bool HandleWebServerErrorResponse(XDocument webServiceResult)
        {
            if(webServiceResult == null || webServiceResult.Root == null)
            {
                // A missing document or root counts as failure, and no event is raised for it.
                return true;
            }

            if (ShouldPublishXmlDocumentReceivedEvents)
            {
                _delegateHelper.Invoke(XmlDocumentReceived, webServiceResult.ToString());
            }

            // Only a root named Error is examined. Any other root, whatever it contains, is
            // reported as success.
            if(webServiceResult.Root.Name.LocalName.Equals(ErrorNodeName))
            {
                int errorCode = webServiceResult.Root.ChildInt("ErrorCode");
                string errorText = webServiceResult.Root.ChildString("ErrorText");

                // ErrorReceived is raised only for codes defined in ZenviraLiveWebServiceError;
                // unknown codes are only logged.
                if (Enum<ZenviraLiveWebServiceError>.IsDefined(errorCode))
                {
                    ZenviraLiveWebServiceError serviceError = (ZenviraLiveWebServiceError) errorCode;
                    // NotSet in an Error document is not treated as a failure.
                    if (serviceError == ZenviraLiveWebServiceError.NotSet)
                    {
                        return false;
                    }

                    _logger.ErrorFormat("Error {0} ({1}) returned from server{2}", errorCode, 
                        serviceError, string.IsNullOrWhiteSpace(errorText) ? "" : ": " + errorText);
                    _delegateHelper.Invoke(ErrorReceived, serviceError);
                    return true;
                }

                // An unrecognized code of zero or below falls through and returns false.
                if (errorCode > 0)
                {
                    _logger.ErrorFormat("Unknown error {0} returned from server{1}", errorCode,
                        string.IsNullOrWhiteSpace(errorText) ? "" : ": " + errorText);
                    return true;
                }
            }
            return false;
        }

        #region Colors IZenviraLiveWebService

        /// <summary>
        /// When CallWebService returns null, this returns an empty list without calling the
        /// factory.
        /// </summary>
        public IList<IColorSpecification> ColorSpecifications
        {
            get
            {
                var doc = CallWebService(ObjectTypes.ColorSpecification);
                if (doc != null)
                {
                    return _zenviraLiveWebServiceObjectFactory.ColorSpecificationsFromDocument(doc);
                }
                return new List<IColorSpecification>();
            }
        }

        public void BeginGetColorSpecification(Action<IList<IColorSpecification>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IColorSpecification>> function = () => ColorSpecifications;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IColorSpecification GetColorSpecificationForId(Guid colorSpecificationId)
        {
            var doc = CallWebService(ObjectTypes.ColorSpecification);
            // Unlike ColorSpecifications, the document is not checked for null before the factory
            // gets it.
            return _zenviraLiveWebServiceObjectFactory.ColorSpecificationsFromDocument(doc).FirstOrDefault(x => x.ID == colorSpecificationId);
        }

        public void BeginGetColorSpecificationForId(Guid colorSpecificationId, Action<IColorSpecification> callBack)
        {
            Func<Guid, IColorSpecification> function = GetColorSpecificationForId;
            BeginGetItem(function, colorSpecificationId, callBack);
        }

        #endregion Colors IZenviraLiveWebService

        #region Finish IZenviraLiveWebService

        /// <summary>
        /// Same null handling as ColorSpecifications: an empty list when every server failed.
        /// </summary>
        public IList<IFinish> Finishes
        {
            get
            {
                var doc = CallWebService(ObjectTypes.Finish);
                if (doc != null)
                {
                    return _zenviraLiveWebServiceObjectFactory.FinishesFromDocument(doc);
                }
                return new List<IFinish>();
            }
        }

        public void BeginGetFinishes(Action<IList<IFinish>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IFinish>> function = () => Finishes;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IFinish GetFinishForId(Guid finishId)
        {
            var doc = CallWebService(ObjectTypes.Finish);
            return _zenviraLiveWebServiceObjectFactory.FinishesFromDocument(doc).FirstOrDefault(x => x.ID == finishId);
        }

        public void BeginGetFinishForId(Guid finishId, Action<IFinish> callBack)
        {
            Func<Guid, IFinish> function = GetFinishForId;
            BeginGetItem(function, finishId, callBack);
        }

        #endregion Finish IZenviraLiveWebService

        #region Palette IZenviraLiveWebService

        /// <summary>
        /// Same pattern as BrandOwners: one request per read, and the document goes to the factory
        /// unchecked.
        /// </summary>
        public IList<IZenviraLivePalette> Palettes
        {
            get
            {
                var doc = CallWebService(ObjectTypes.Palette);
                return _zenviraLiveWebServiceObjectFactory.PalettesFromDocument(doc);
            }
        }

        /// <summary>
        /// Loads a saved palette response the same way GetBrandOwnersFromCachedResponse loads brand
        /// owners.
        /// </summary>
        public IList<IZenviraLivePalette> GetPalettesFromCachedResponse(string cachedResponsePath)
        {
            var doc = XDocument.Load(cachedResponsePath);
            return _zenviraLiveWebServiceObjectFactory.PalettesFromDocument(doc);
        }

        public void BeginGetPalettes(Action<IList<IZenviraLivePalette>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IZenviraLivePalette>> function = () => Palettes;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IZenviraLivePalette GetPaletteForId(Guid paletteId)
        {
            var doc = CallWebService(ObjectTypes.Palette);
            return _zenviraLiveWebServiceObjectFactory.PalettesFromDocument(doc).FirstOrDefault(x => x.ID == paletteId);
        }

        /// <summary>
        /// The brandOwnerID argument is passed on as the palette ID for GetPaletteForId.
        /// </summary>
        public void BeginGetPaletteForId(Guid brandOwnerID, Action<IZenviraLivePalette> callBack)
        {
            Func<Guid, IZenviraLivePalette> function = GetPaletteForId;
            BeginGetItem(function, brandOwnerID, callBack);
        }

        #endregion Palette IZenviraLiveWebService

        #region PrintingCondition IZenviraLiveWebService

        /// <summary>
        /// Same request-and-parse pattern as Palettes, for ObjectTypes.PrintingCondition.
        /// </summary>
        public IList<IPrintingCondition> PrintingConditions
        {
            get
            {
                var doc = CallWebService(ObjectTypes.PrintingCondition);
                return _zenviraLiveWebServiceObjectFactory.PrintingConditionsFromDocument(doc);
            }
        }

        public void BeginGetPrintingConditions(Action<IList<IPrintingCondition>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IPrintingCondition>> function = () => PrintingConditions;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IPrintingCondition GetPrintingConditionForId(Guid printingConditionsId)
        {
            var doc = CallWebService(ObjectTypes.PrintingCondition);
            return _zenviraLiveWebServiceObjectFactory.PrintingConditionsFromDocument(doc).FirstOrDefault(x => x.ID == printingConditionsId);
        }

        public void BeginGetPrintingConditionForId(Guid printingConditionsId, Action<IPrintingCondition> callBack)
        {
            Func<Guid, IPrintingCondition> function = GetPrintingConditionForId;
            BeginGetItem(function, printingConditionsId, callBack);
        }

        #endregion PrintingCondition IZenviraLiveWebService

        #region Substrate IZenviraLiveWebService

        /// <summary>
        /// Same request-and-parse pattern as Palettes, for ObjectTypes.Substrate.
        /// </summary>
        public IList<ISubstrate> Substrates
        {
            get
            {
                var doc = CallWebService(ObjectTypes.Substrate);
                return _zenviraLiveWebServiceObjectFactory.SubstratesFromDocument(doc);
            }
        }

        public void BeginGetSubstrates(Action<IList<ISubstrate>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<ISubstrate>> function = () => Substrates;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public ISubstrate GetSubstrateForId(Guid substrateId)
        {
            var doc = CallWebService(ObjectTypes.Substrate);
            return _zenviraLiveWebServiceObjectFactory.SubstratesFromDocument(doc).FirstOrDefault(x => x.ID == substrateId);
        }

        public void BeginGetSubstrateForId(Guid substrateId, Action<ISubstrate> callBack)
        {
            Func<Guid, ISubstrate> function = GetSubstrateForId;
            BeginGetItem(function, substrateId, callBack);
        }

        #endregion Substrate IZenviraLiveWebService

        #region Workflow IZenviraLiveWebService

        /// <summary>
        /// Same request-and-parse pattern as Palettes, for ObjectTypes.Workflow.
        /// </summary>
        public IList<IWorkflow> Workflows
        {
            get
            {
                var doc = CallWebService(ObjectTypes.Workflow);
                return _zenviraLiveWebServiceObjectFactory.WorkflowsFromDocument(doc);
            }
        }

        public void BeginGetWorkflows(Action<IList<IWorkflow>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IWorkflow>> function = () => Workflows;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IWorkflow GetWorkFlowForId(Guid workFlowId)
        {
            var doc = CallWebService(ObjectTypes.Workflow);
            return _zenviraLiveWebServiceObjectFactory.WorkflowsFromDocument(doc).FirstOrDefault(x => x.ID == workFlowId);
        }

        public void BeginGetWorkFlowForId(Guid workFlowId, Action<IWorkflow> callBack)
        {
            Func<Guid, IWorkflow> function = GetWorkFlowForId;
            BeginGetItem(function, workFlowId, callBack);
        }

        #endregion Workflow IZenviraLiveWebService

        #region WorkingStandard IZenviraLiveWebService

        /// <summary>
        /// Same request-and-parse pattern as Palettes, for ObjectTypes.WorkingStandard.
        /// </summary>
        public IList<IWorkingStandard> WorkingStandards
        {
            get
            {
                var doc = CallWebService(ObjectTypes.WorkingStandard);
                return _zenviraLiveWebServiceObjectFactory.WorkingStandardsFromDocument(doc);
            }
        }

        public void BeginGetWorkingStandards(Action<IList<IWorkingStandard>> callBack, Action<Exception> exceptionCallback = null)
        {
            Func<IList<IWorkingStandard>> function = () => WorkingStandards;
            BeginGetItems(function, callBack, exceptionCallback);
        }

        public IWorkingStandard GetWorkingStandardForId(Guid workingStandardId)
        {
            var doc = CallWebService(ObjectTypes.WorkingStandard);
            return _zenviraLiveWebServiceObjectFactory.WorkingStandardsFromDocument(doc).FirstOrDefault(x => x.ID == workingStandardId);
        }

        public void BeginGetWorkingStandardForId(Guid workingStandardId, Action<IWorkingStandard> callBack)
        {
            Func<Guid, IWorkingStandard> function = GetWorkingStandardForId;
            BeginGetItem(function, workingStandardId, callBack);
        }

        #endregion WorkingStandard IZenviraLiveWebService

        /// <summary>
        /// Adds no extra form fields. The response must still have a Palette root for
        /// ValidateAndParseDownloadUrlResponse to accept it.
        /// </summary>
        public ZenviraLiveDownloadInfo GetDownloadUrlFor(ObjectTypes objectType, string objectId, int? objectRevision = null)
        {
            return GetDownloadUrlFor(objectType, objectId, objectRevision, null);
        }

        /// <summary>
        /// Each enabled option adds a form field with the value 1. A disabled option leaves its
        /// field out rather than sending 0.
        /// </summary>
        public ZenviraLiveDownloadInfo GetDownloadUrlForPalette(string objectId, bool includeTints = true, int? objectRevision = null)
        {
            var dictionary = new Dictionary<string, object>();

            if (includeTints)
            {
                dictionary.Add("Drawdown", 1);
            }
            
            if (_pcmOptionsModel.ShouldRemoveCxfWhitespace)
            {
                dictionary.Add("RemoveWhitespace", 1);
            }

            if (_pcmOptionsModel.ShouldUseAsyncPLiveDownload)
            {
                dictionary.Add("Async", 1);
            }

            return GetDownloadUrlFor(ObjectTypes.Palette, objectId, objectRevision, dictionary);
        }

        /// <summary>
        /// The callback receives null when the lookup fails. The lambda has no try/catch of its
        /// own.
        /// </summary>
        public void BeginGetDownloadUrlForPalette(string objectId, Action<ZenviraLiveDownloadInfo> callBack, 
            bool includeTints = true, int? objectRevision = null)
        {
            Action function = () =>
            {
                var result = GetDownloadUrlForPalette(objectId, includeTints, objectRevision);
                callBack(result);
            };
            _delegateHelper.BeginInvoke(function);
        }

        /// <summary>
        /// Tries each server in turn only while the calls throw. An error response or an invalid
        /// one returns null at once, without trying further servers and without the summary log
        /// below.
        /// </summary>
        private ZenviraLiveDownloadInfo GetDownloadUrlFor(ObjectTypes objectType, string objectId, int? objectRevision, 
            IDictionary<string, object> additionalFormFields)
        {
            ZenviraLiveDownloadInfo retVal = null;
            List<string> servers = GetServerListCopy();

            for (int i = 0; i < servers.Count; i++)
            {
                var server = servers[i];
                // Both forms use ListCXFGZ. The object ID, then the revision if one is given, are
                // added as path segments. For example, ID "abc" with revision 3 adds abc/3 after
                // the list-type segment.
                var post = objectRevision == null ? CreateHttpPost(server, objectType, ListTypes.ListCXFGZ, objectId) :
                                                   CreateHttpPost(server, objectType, ListTypes.ListCXFGZ, objectId, objectRevision.ToString());
                if (additionalFormFields != null)
                {
                    post.FormFields.AddRange(additionalFormFields);
                }
                DateTime startTime = _dateTimeUtility.Now;

                _logger.DebugFormat("Getting download URL of {0} [{1}] from [{2}]", objectType, objectId, server);
                XDocument response;
                try
                {
                    // This is the only call in the class that passes an argument to
                    // CallWebService; all the others use the default.
                    response = post.CallWebService(1800000);
                }
                catch (Exception exc)
                {
                    LogErrorMessageBasedOnServers(servers, i, "Response for getting download URL of {0} [{1}] got an error, " +
                        "trying next server:{2}{3}", "Response for getting download URL of {0} [{1}] " + 
                        "got an error:{2}{3}", objectType, objectId, Environment.NewLine, exc);
                    continue;
                }

                // Short-circuits: when HandleWebServerErrorResponse reports failure, the parser is
                // not called, so it only ever sees a document that has a root.
                if (HandleWebServerErrorResponse(response) || !ValidateAndParseDownloadUrlResponse(response, server, out retVal))
                {
                    _logger.ErrorFormat("Response for getting download URL of {0} [{1}] was empty or invalid", objectType, objectId);
                    return null;
                }

                var elapsed = _dateTimeUtility.Now - startTime;
                // Minutes and Seconds are TimeSpan components, not totals. For 125.4 seconds the
                // log reads 2:05 min (125.4 sec).
                _logger.DebugFormat("Got download URL successfully after {0}:{1:00} min ({2} sec)", elapsed.Minutes, elapsed.Seconds, elapsed.TotalSeconds);
                _delegateHelper.Invoke(ServerReachedSuccessfully, server);
                UpdateAlraLioAuthInCredentials(response);
                break;
            }

            // Reached with retVal null only when the list is empty or every server threw.
            if (retVal == null && servers.Count > 1)
            {
                _logger.ErrorFormat("Didn't get a valid download URL for {0} [{1}] on all servers", objectType, objectId);
            }
            
            return retVal;
        }

        /// <summary>
        /// Accepts only a root named Palette with a non-empty FileURL child, whatever object type
        /// was requested. On failure the out value is null.
        /// </summary>
        private static bool ValidateAndParseDownloadUrlResponse(XDocument doc, string server, out ZenviraLiveDownloadInfo downloadInfo)
        {
            downloadInfo = null;
            if(doc.Root == null || !doc.Root.Name.LocalName.Equals("Palette"))
            {
                return false;
            }

            downloadInfo = new ZenviraLiveDownloadInfo();
            downloadInfo.DownloadUrl = doc.Root.ChildString("FileURL");
            if (string.IsNullOrEmpty(downloadInfo.DownloadUrl))
            {
                downloadInfo = null;
                return false;
            }

            // Records which server answered, so GetFileGenerationServerStatus later polls that
            // same server.
            downloadInfo.ServerUrl = server;
            downloadInfo.EstimatedCompletionDate = doc.Root.ChildDate("EstCompletion");
            downloadInfo.ExpirationDate = doc.Root.ChildDate("ExpiryDate");

            return true;
        }

        /// <summary>
        /// Polls only the server stored in downloadInfo, with no failover, and returns null on any
        /// failure. downloadInfo must be non-null with its ServerUrl and DownloadUrl set, as
        /// ValidateAndParseDownloadUrlResponse leaves them.
        /// </summary>
        public ZenviraLiveFileGenerationInfo GetFileGenerationServerStatus(ZenviraLiveDownloadInfo downloadInfo)
        {
            var server = downloadInfo.ServerUrl;
            // The request ID is the file name from the download URL, without its extension.
            var requestId = _urlLogic.GetRequestedFileNameWithoutExtension(downloadInfo.DownloadUrl);
            string url = server.AppendIfDoesEndWithString("/") + WebServiceVersion + "/CxF3Status/IndexXML/" + requestId;

            HttpPost post = new HttpPost
            {
                Url = url,
                FormFields = CreateLoginFormFields()
            };

            XDocument response;
            try
            {
                response = post.CallWebService();
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Error getting status of request [{0}] from server [{1}]:{2}{3}", requestId, server, Environment.NewLine, exc);
                // Unlike the download-URL request, a failed status call is not retried on another
                // server.
                return null;
            }

            ZenviraLiveFileGenerationInfo info;
            // Short-circuits in the same way as in GetDownloadUrlFor: a document that fails the
            // error check is never parsed.
            if (HandleWebServerErrorResponse(response) || !ValidateAndParseGenerationStatusResponse(response, out info))
            {
                _logger.ErrorFormat("Response for getting status of request [{0}] from server [{1}] was empty or invalid", requestId, server);
                return null;
            }

            UpdateAlraLioAuthInCredentials(response);
            _delegateHelper.Invoke(ServerReachedSuccessfully, server);
            return info;
        }

        /// <summary>
        /// Needs a CxF3Status root with a defined status code and a readable percentage. Callers
        /// must go by the return value: when the percentage cannot be read, the out value has
        /// already been filled in even though the method returns false.
        /// </summary>
        private bool ValidateAndParseGenerationStatusResponse(XDocument doc, out ZenviraLiveFileGenerationInfo fileGenerationInfo)
        {
            fileGenerationInfo = null;

            if (doc.Root == null || !doc.Root.Name.LocalName.Equals("CxF3Status"))
            {
                return false;
            }

            int status = doc.Root.ChildInt(StatusNodeName);
            // An unknown status is logged and rejected rather than cast, so Status always holds a
            // defined enum value.
            if (!Enum<ZenviraLiveFileGenerationStatus>.IsDefined(status))
            {
                _logger.ErrorFormat("Unknown status {0} returned from server", status);
                return false;
            }

            fileGenerationInfo = new ZenviraLiveFileGenerationInfo();
            fileGenerationInfo.Status = (ZenviraLiveFileGenerationStatus)status;

            try
            {
                fileGenerationInfo.Progress = doc.Root.ChildDouble(PercentageNodeName);
            }
            catch (InvalidCastException)
            {
                // Only InvalidCastException is caught here; any other exception from ChildDouble
                // passes to the caller.
                _logger.ErrorFormat("Unknown progress [{0}] returned from server", doc.Root.ChildString(PercentageNodeName));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The callback always runs exactly once. If the getter throws, the exception callback runs
        /// first, if one was given, and then the callback receives an empty list. An empty result
        /// therefore looks the same as a failure.
        /// </summary>
        private void BeginGetItems<T>(Func<IList<T>> getFunction, Action<IList<T>> callBack, Action<Exception> exceptionCallBack)
        {
            _delegateHelper.BeginInvoke( () =>
                                             {
                                                 IList<T> items = null;
                                                 try
                                                 {
                                                     items = getFunction();
                                                 }
                                                 catch (Exception exception)
                                                 {
                                                     if (exceptionCallBack != null)
                                                     {
                                                         exceptionCallBack(exception);
                                                     }
                                                 }
                                                 // A null result is also replaced with an empty list,
                                                 // so callbacks never receive null.
                                                 callBack(items ?? new List<T>());
                                             });
        }

        /// <summary>
        /// The callback always runs. If the getter throws, it receives default(T), which is null
        /// for the interface types used here.
        /// </summary>
        private void BeginGetItem<T>(Func<Guid, T> getFunction, Guid guid, Action<T> callBack, Action<Exception> exceptionCallback = null)
        {
            T item = default(T);
            Action action = () =>
            {
                try
                {
                    item = getFunction(guid);
                }
                catch (Exception exception)
                {
                    if (exceptionCallback != null)
                    {
                        exceptionCallback(exception);
                    }
                }
                callBack(item);
            };
            _delegateHelper.BeginInvoke(action);
        }

        /// <summary>
        /// Every post gets a new set of login fields. Any extra args become path segments after the
        /// list type.
        /// </summary>
        private HttpPost CreateHttpPost(string serverUrl, ObjectTypes objectType, ListTypes listType, params string[] args)
        {
            var retVal = new HttpPost
                {
                    Url = BuildUrlFor(serverUrl, objectType, listType),
                    FormFields = CreateLoginFormFields()
                };
            // Guards against an empty params array or a null array, so the URL is left as
            // BuildUrlFor made it when no args are given.
            if (args != null && args.Length != 0)
            {
                retVal.Url = retVal.Url.AppendIfDoesEndWithString("/");
                // The args are joined with "/", so ("abc", "3") adds abc/3.
                retVal.Url += string.Join("/", args);
            }
            return retVal;
        }

        /// <summary>
        /// Builds the path from four segments in order: the server, WebServiceVersion, the object
        /// type name and the list type name. Each segment is passed through
        /// AppendIfDoesEndWithString("/").
        /// </summary>
        private static string BuildUrlFor(string serverUrl, ObjectTypes objectType, ListTypes listType)
        {
            StringBuilder appender = new StringBuilder();
            appender.Append(serverUrl.AppendIfDoesEndWithString("/"));
            appender.Append(WebServiceVersion.ToString().AppendIfDoesEndWithString("/"));
            appender.Append(objectType.ToString().AppendIfDoesEndWithString("/"));
            appender.Append(listType.ToString().AppendIfDoesEndWithString("/"));

            return appender.ToString();
        }
    }
}
