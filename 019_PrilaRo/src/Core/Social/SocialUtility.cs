/*
 * Manages sign-in to the social web service and the file exchange built on it. Sign-in goes
 * through BeginInternalSignIn, which marks the status Pending, checks the network and calls the
 * service. The End callbacks then store the returned customer ID and publish the result through
 * SignInStatus and the SignInStatusChanged event. That customer ID keys the download-list query,
 * single-file downloads and uploads, so those calls expect a completed sign-in. Downloads use the
 * service client, while uploads post a hand-built SOAP envelope with WebClient. Pending callbacks
 * for both sit in dictionaries keyed by file reference or path and are removed when the operation
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Xml;
using PrilaRo.Core.Config;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Network;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.Properties;
using WelroLio.UI.Core;

namespace PrilaRo.Core.Social {
    [InjectedSingleton]
    public class SocialUtility : ISocialUtility {
        #region Private Members

        private readonly IDelegateHelper _delegateHelper;
        private readonly IUrlLauncher _urlLauncher;
        private readonly IFileUtility _fileUtility;
        private readonly IDialogShower _dialogShower;
        private readonly ILogger _logger;
        private readonly IPcmOptionsModel _appOptionsModel;
        private readonly INetworkConnVerifier _networkConnVerifier;
        private readonly ISocialWebServiceClient _socialWebServiceClient;
        /// <summary>
        /// Download entries are keyed by file reference and upload entries by the local source
        /// path. The path also travels as the WebClient user state, so the completion handlers can
        /// find their entries again. Entries are removed in EndDownloadFile and UploadFileComplete,
        /// and adding a key that is still present makes Dictionary.Add throw.
        /// </summary>
        private readonly IDictionary<ISocialFileReference, WebClient> _downloadClientMap;
        private readonly IDictionary<ISocialFileReference, EndDownloadFileDelegate> _downloadEndCallbackMap;
        private readonly IDictionary<string, UploadFileProgressDelegate> _uploadProgressCallbackMap;
        private readonly IDictionary<string, EndUploadFileDelegate> _uploadEndCallbackMap;
        private readonly IDictionary<string, WebClient> _uploadClientMap;

        /// <summary>
        /// Customer ID the service returns for a failed sign-in; _currentUserId holds it whenever
        /// nobody is signed in.
        /// </summary>
        private const int NotLoggedInUserId = 0;
        private int _currentUserId;
        /// <summary>
        /// Only one download-list listener is kept: each BeginCheckForDownloads call replaces it,
        /// and EndCheckForDownloads reports to whichever one is stored when the reply arrives.
        /// </summary>
        private EndCheckForDownloadsDelegate _checkForDownloadsListener;
        public const string CreateMyZenviraAccountUrl = "http://www.colorservice.example/pages/account/MemberProfile.aspx";
        public const string ForgotMyZenviraAccountPasswordUrl = "http://www.colorservice.example/pages/account/GetYourPassword.aspx";
        private bool _wasAutoSignInProcessed;

        #endregion

        #region SignInStatusChanged Event

        public event Action SignInStatusChanged;

        #endregion

        #region Constructor

        public SocialUtility(IDelegateHelper delegateHelper, IUrlLauncher urlLauncher, IFileUtility fileUtility, IDialogShower dialogShower, ILogger logger, IPcmOptionsModel appOptionsModel, ISocialWebServiceFactory socialWebServiceFactory, INetworkConnVerifier networkConnVerifier) {
            _delegateHelper = delegateHelper;
            _urlLauncher = urlLauncher;
            _fileUtility = fileUtility;
            _dialogShower = dialogShower;
            _logger = logger;
            _appOptionsModel = appOptionsModel;
            _networkConnVerifier = networkConnVerifier;
            _socialWebServiceClient = socialWebServiceFactory.SocialWebServiceClient;

            _downloadClientMap = new Dictionary<ISocialFileReference, WebClient>();
            _downloadEndCallbackMap = new Dictionary<ISocialFileReference, EndDownloadFileDelegate>();

            _uploadEndCallbackMap = new Dictionary<string, EndUploadFileDelegate>();
            _uploadProgressCallbackMap = new Dictionary<string, UploadFileProgressDelegate>();
            _uploadClientMap = new Dictionary<string, WebClient>();

            // Starts as Failed, so IsSignedIn is false until a sign-in succeeds.
            SignInStatus = OperationStatuses.Failed;
        }

        #endregion

        #region FireSignInStatusChanged

        /// <summary>
        /// SignInStatus is set before the event is raised so subscribers read the new value; the
        /// event goes through the delegate helper's BeginInvoke.
        /// </summary>
        private void FireSignInStatusChanged(OperationStatuses signInStatus) {
            SignInStatus = signInStatus;
            _delegateHelper.BeginInvoke(SignInStatusChanged);
        }

        #endregion

        #region ISocialUtility Members

        public OperationStatuses SignInStatus { get; private set; }

        public bool IsSignedIn {
            get { return SignInStatus == OperationStatuses.Succeeded; }
        }

        /// <summary>
        /// Completion of a user-started sign-in. A returned ID of 0 counts as failure, as do
        /// communication and timeout errors; other exceptions from EndGetCustomerID are not caught
        /// here. A failure on this path always shows the error dialog.
        /// </summary>
        private void EndUserStartedSignIn(IAsyncResult ar) {
            OperationStatuses signInStatus;

            try {
                _currentUserId = _socialWebServiceClient.EndGetCustomerID(ar);
                signInStatus = _currentUserId == NotLoggedInUserId ? OperationStatuses.Failed : OperationStatuses.Succeeded;
            } catch (CommunicationException) {
                signInStatus = OperationStatuses.Failed;
            } catch (TimeoutException) {
                signInStatus = OperationStatuses.Failed;
            }

            SetSignInErrorState(signInStatus, true);
        }

        /// <summary>
        /// The message is formatted with CurrentUser before that property is cleared, so it still
        /// names the user who tried to sign in. Every outcome, success included, ends in
        /// FireSignInStatusChanged.
        /// </summary>
        private void SetSignInErrorState(OperationStatuses signInStatus, bool showSignInError) {
            if (signInStatus == OperationStatuses.Failed) {
                if (showSignInError) {
                    var signInFailedMsg = string.Format(Resources.SocialUtility_ErrorSigningIntoSocial, CurrentUser);
                    _dialogShower.ShowMessageDialog(Resources.SocialUtility_ErrorSigningIntoSocialTitle, signInFailedMsg, MessageBoxImage.Error);
                }

                CurrentUser = "";
            }

            FireSignInStatusChanged(signInStatus);
        }

        /// <summary>
        /// Shared start of user and automatic sign-in. The status becomes Pending and CurrentUser
        /// is set at once. The service call is wrapped in an action handed to the network verifier,
        /// so it runs only when the verifier invokes it. userState becomes the AsyncState seen by
        /// callback.
        /// </summary>
        private void BeginInternalSignIn(string userName, string password, AsyncCallback callback, object userState = null) {
            //If already signed in, just return.
            if (IsSignedIn) {
                return;
            }

            FireSignInStatusChanged(OperationStatuses.Pending);
            CurrentUser = userName;

            Action result = () => {
                try {
                    _socialWebServiceClient.BeginGetCustomerID(userName, password, callback, userState);
                } catch (Exception ex) {
                    _logger.ErrorFormat("Error getting customer ID for user [{0}]:{1}{2}", userName, Environment.NewLine, ex);

                    _currentUserId = NotLoggedInUserId;
                    // userState is null for BeginSignIn and holds the download callback for
                    // BeginAutoSignIn, so a failure while starting the call shows the dialog only
                    // on the automatic path with a non-null callback.
                    bool showSignInError = userState != null;
                    SetSignInErrorState(OperationStatuses.Failed, showSignInError);
                }
            };

            _networkConnVerifier.BeginVerifyConnection(result, true);
        }

        public void BeginSignIn(string userName, string password) {
            BeginInternalSignIn(userName, password, EndUserStartedSignIn);
        }

        /// <summary>
        /// Also clears the stored password option, then reports Failed, which doubles as the
        /// signed-out state.
        /// </summary>
        public void SignOut() {
            _currentUserId = NotLoggedInUserId;
            CurrentUser = "";
            _appOptionsModel.LastMyZenviraPassword = null;
            FireSignInStatusChanged(OperationStatuses.Failed);
        }

        public void LaunchCreateAccountPage() {
            _urlLauncher.LaunchUrl(CreateMyZenviraAccountUrl);
        }

        public void LaunchForgotPasswordPage() {
            _urlLauncher.LaunchUrl(ForgotMyZenviraAccountPasswordUrl);
        }

        /// <summary>
        /// The reply must start with "1" followed by the current customer ID, otherwise the
        /// listener gets null. The rest is read in groups of nine tokens per file. Example: with ID
        /// 42, ["1","42", then 9 tokens] yields one reference; 20 tokens after the header yield
        /// two, and the last two are dropped because no ninth token completes their group. If the
        /// service call throws, the error is only logged and the listener is not called.
        /// </summary>
        private void EndCheckForDownloads(IAsyncResult ar) {
            string[] result;

            try {
                result = _socialWebServiceClient.EndGetBinaryFileList(ar);
            } catch (Exception ex) {
                _logger.ErrorFormat("Error checking for downloads:{0}{1}", Environment.NewLine, ex);
                return;
            }

            if (result.Length < 2 || result[0] != "1" || result[1] != _currentUserId.ToString()) {
                _delegateHelper.Invoke(_checkForDownloadsListener, (object)null);
                return;
            }

            var tokens = result.ToTypedList<string>();
            tokens.RemoveRange(0, 2);
            var downloadItems = new List<ISocialFileReference>();

            var file = new SocialFileReference();
            uint fileCounter = 0;

            // fileCounter is the position within the current group. Positions 2, 7 and 8 are
            // passed over without being stored, and a non-numeric ID token leaves that property at
            // its default.
            foreach (var token in tokens) {
                switch (fileCounter) {
                        //FileId
                    case 0:
                        int fileId;

                        if (int.TryParse(token, out fileId)) {
                            file.FileId = fileId;
                        }
                        break;

                        //Name
                    case 1:
                        file.Name = token;
                        break;

                        //Url
                    case 3:
                        file.Url = token;
                        break;

                        //Id of sending user
                    case 4:
                        int fromCustomerId;

                        if (int.TryParse(token, out fromCustomerId)) {
                            file.FromCustomerId = fromCustomerId;
                        }
                        break;

                        //Name of sending user
                    case 5:
                        file.FromCustomerName = token;
                        break;

                        //Email of sending user
                    case 6:
                        file.FromCustomerEmail = token;
                        break;
                }

                // Position 8 closes the group: the finished reference is added and a fresh one is
                // started.
                if (fileCounter == 8) {
                    downloadItems.Add(file);
                    fileCounter = 0;
                    file = new SocialFileReference();
                } else {
                    fileCounter++;
                }
            }

            _delegateHelper.Invoke(_checkForDownloadsListener, downloadItems);
        }

        /// <summary>
        /// Returns without calling the callback when not signed in. Errors while starting the call
        /// are logged and shown in a dialog.
        /// </summary>
        public void BeginCheckForDownloads(EndCheckForDownloadsDelegate callback) {
            if (!IsSignedIn) {
                return;
            }

            _checkForDownloadsListener = callback;

            try {
                _socialWebServiceClient.BeginGetBinaryFileList(_currentUserId.ToString(), EndCheckForDownloads, null);
            } catch (Exception ex) {
                _logger.ErrorFormat("Error checking for downloads:{0}{1}", Environment.NewLine, ex);
                _dialogShower.ShowErrorDialog(Resources.SocialUtility_ErrorCheckingForDownloads, null);
            }
        }

        /// <summary>
        /// AsyncState is the reference passed by BeginDownloadFile. The bytes are written to
        /// LocalDataFilePath only on success; in either case EndDownloadFile notifies the caller
        /// and clears the entries.
        /// </summary>
        private void EndGetBinaryFileFromDB(IAsyncResult ar) {
            var file = (ISocialFileReference)ar.AsyncState;
            bool downloadFailed = false;
            byte[] result = null;

            try {
                result = _socialWebServiceClient.EndGetBinaryFileFromDB(ar);
            } catch (Exception ex) {
                _logger.ErrorFormat("Error downloading file [{0}]:{1}{2}", file, Environment.NewLine, ex);
                downloadFailed = true;
            }

            if (!downloadFailed) {
                _fileUtility.WriteBytesToFile(result, file.LocalDataFilePath);
            }

            EndDownloadFile(file, downloadFailed);
        }

        /// <summary>
        /// Removing the entries afterwards lets the same reference be downloaded again without Add
        /// throwing.
        /// </summary>
        private void EndDownloadFile(ISocialFileReference file, bool downloadFailed) {
            EndDownloadFileDelegate endListener;

            if (_downloadEndCallbackMap.TryGetValue(file, out endListener)) {
                _delegateHelper.Invoke(endListener, file, downloadFailed);
            }

            _downloadClientMap.Remove(file);
            _downloadEndCallbackMap.Remove(file);
        }

        /// <summary>
        /// Sends the current customer ID with the file ID. If starting the call throws, the user
        /// sees an error naming the file, and the end callback runs with failed set to true.
        /// </summary>
        public void BeginDownloadFile(ISocialFileReference file, EndDownloadFileDelegate endCallback = null) {
            if (endCallback != null) {
                _downloadEndCallbackMap.Add(file, endCallback);
            }

            try {
                _socialWebServiceClient.BeginGetBinaryFileFromDB(_currentUserId, file.FileId, EndGetBinaryFileFromDB, file);
            } catch (Exception ex) {
                _logger.ErrorFormat("Error downloading file [{0}]:{1}{2}", file, Environment.NewLine, ex);
                var error = string.Format(Resources.SocialUtility_ErrorDownloadingFile, file.Name);
                _dialogShower.ShowErrorDialog(error, null);
                EndDownloadFile(file, true);
            }
        }

        /// <summary>
        /// Posts raw SOAP to the service client's endpoint address. The whole file is
        /// Base64-encoded into the envelope, recipients are joined with commas, and the upload name
        /// is wrapped in CDATA. Because path is both the dictionary key and the async user state,
        /// only one upload per path can be pending; a second one throws at the first Add, before
        /// anything is sent.
        /// </summary>
        public void UploadFile(string path, string uploadName, IEnumerable<string> userEmails, UploadFileProgressDelegate progressCallback = null, EndUploadFileDelegate endCallback = null) {
            var webClient = new WebClient {CachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache)};
            webClient.UploadProgressChanged += UploadFileProgress;
            webClient.UploadDataCompleted += UploadFileComplete;

            webClient.Headers.Add("Content-Type", "text/xml; charset=utf-8");
            webClient.Headers.Add("SOAPAction", "\"http://www.colorservice.example/UploadBinaryFile\"");

            string fileContent = Convert.ToBase64String(_fileUtility.ReadBytesFromFile(path));
            var sb = new StringBuilder();
            sb.Append(@"<?xml version=""1.0"" encoding=""utf-8""?>");
            sb.Append(@"<soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">");
            sb.Append(@"<soap:Body>");
            sb.Append(@"<UploadBinaryFile xmlns=""http://www.colorservice.example/"">");
            sb.AppendFormat("<From_Customer_ID>{0}</From_Customer_ID>", _currentUserId);
            sb.AppendFormat("<Customer_Emails>{0}</Customer_Emails>", userEmails.ToSeparatedList(","));
            sb.AppendFormat("<Binary_File>{0}</Binary_File>", fileContent);
            sb.AppendFormat("<Binary_Filename><![CDATA[{0}]]></Binary_Filename>", uploadName);
            sb.Append(@"<Binary_Meta>Empty</Binary_Meta>");
            sb.Append(@"</UploadBinaryFile>");
            sb.Append(@"</soap:Body>");
            sb.Append(@"</soap:Envelope>");

            //Store close-over vars
            _uploadClientMap.Add(path, webClient);

            if (endCallback != null) {
                _uploadEndCallbackMap.Add(path, endCallback);
            }

            if (progressCallback != null) {
                _uploadProgressCallbackMap.Add(path, progressCallback);
            }

            var uploadUri = new Uri(_socialWebServiceClient.EndpointAddress);
            // Turns off the Expect: 100-continue handshake for this endpoint, so the body is sent
            // without first waiting for a 100 Continue reply.
            ServicePointManager.FindServicePoint(uploadUri).Expect100Continue = false;
            webClient.UploadDataAsync(uploadUri, "POST", Encoding.UTF8.GetBytes(sb.ToString()), path);
        }

        /// <summary>
        /// Forwards progress only for uploads that carry a path in UserState and have a registered
        /// progress callback.
        /// </summary>
        private void UploadFileProgress(object sender, UploadProgressChangedEventArgs args) {
            string path = args.UserState as string;

            if (string.IsNullOrEmpty(path)) {
                return;
            }

            UploadFileProgressDelegate progressListener;

            if (_uploadProgressCallbackMap.TryGetValue(path, out progressListener)) {
                _delegateHelper.Invoke(progressListener, path, args);
            }
        }

        /// <summary>
        /// A cancelled upload fails at once, and reading Result throws when the request errored,
        /// which also counts as failure. Otherwise the upload succeeds only if the first
        /// UploadBinaryFileResult element has at least four child nodes and the text inside its
        /// first child is "1". Unparsable XML, a missing element or a missing node leave it failed.
        /// The end callback then runs, and all entries for the path are removed.
        /// </summary>
        private void UploadFileComplete(object sender, UploadDataCompletedEventArgs args) {
            string path = args.UserState as string;

            if (string.IsNullOrEmpty(path)) {
                return;
            }

            var uploadFailed = args.Cancelled;

            if (!uploadFailed) {
                string uploadResult = "";

                try {
                    uploadResult = Encoding.UTF8.GetString(args.Result);
                } catch {
                    uploadFailed = true;
                }

                if (!uploadFailed) {
                    var doc = new XmlDocument();
                    bool successfulParse = true;

                    try {
                        doc.LoadXml(uploadResult);
                    } catch (XmlException) {
                        successfulParse = false;
                    }

                    uploadFailed = true;

                    if (successfulParse) {
                        try {
                            var elements = doc.GetElementsByTagName("UploadBinaryFileResult");

                            if (elements.Count > 0) {
                                var node = elements[0];

                                if (node.ChildNodes.Count >= 4 && node.FirstChild.FirstChild.Value == "1") {
                                    uploadFailed = false;
                                }
                            }
                        } catch (NullReferenceException) {} //ignore exceptions silently
                    }
                }
            }

            EndUploadFileDelegate endListener;

            if (_uploadEndCallbackMap.TryGetValue(path, out endListener)) {
                _delegateHelper.Invoke(endListener, path, uploadFailed);
            }

            _uploadClientMap.Remove(path);
            _uploadEndCallbackMap.Remove(path);
            _uploadProgressCallbackMap.Remove(path);
        }

        /// <summary>
        /// CancelAsync ends in UploadFileComplete with Cancelled set, which reports failure and
        /// clears the entries; an unknown path does nothing.
        /// </summary>
        public void CancelUpload(string file) {
            WebClient webClient;

            if (_uploadClientMap.TryGetValue(file, out webClient) && webClient != null) {
                webClient.CancelAsync();
            }
        }

        #endregion

        #region IMyZenviraAccountModelProvider Members

        public string CurrentUser { get; private set; }

        /// <summary>
        /// The setter raises SignInStatusChanged even though SignInStatus is unchanged.
        /// </summary>
        public bool WasAutoSignInProcessed {
            get { return _wasAutoSignInProcessed; }

            set {
                _wasAutoSignInProcessed = value;
                _delegateHelper.BeginInvoke(SignInStatusChanged);
            }
        }

        #endregion

        #region BeginAutoSignIn

        /// <summary>
        /// callback travels as the async state and, after a successful sign-in, starts the download
        /// check.
        /// </summary>
        public void BeginAutoSignIn(string userName, string password, EndCheckForDownloadsDelegate callback) {
            BeginInternalSignIn(userName, password, EndAutoStartedSignIn, callback);
        }

        /// <summary>
        /// The reply shows no dialog here; caught communication or timeout errors, or an ID of 0,
        /// mean failure.
        /// </summary>
        private void EndAutoStartedSignIn(IAsyncResult ar) {
            try {
                _currentUserId = _socialWebServiceClient.EndGetCustomerID(ar);
            } catch (CommunicationException ex) {
                _logger.ErrorFormat("Received sign-in error:{0}{1}", Environment.NewLine, ex);
                _currentUserId = NotLoggedInUserId;
            } catch (TimeoutException ex) {
                _logger.ErrorFormat("Received sign-in error:{0}{1}", Environment.NewLine, ex);
                _currentUserId = NotLoggedInUserId;
            }

            var signInStatus = _currentUserId == NotLoggedInUserId ? OperationStatuses.Failed : OperationStatuses.Succeeded;

            if (signInStatus == OperationStatuses.Failed) {
                CurrentUser = "";
            }

            // The status must already be Succeeded here, because BeginCheckForDownloads returns at
            // once unless IsSignedIn is true.
            FireSignInStatusChanged(signInStatus);

            if (signInStatus == OperationStatuses.Succeeded) {
                var checkListener = (EndCheckForDownloadsDelegate)ar.AsyncState;
                BeginCheckForDownloads(checkListener);
            }
        }

        #endregion
    }
}
