/*
 * Wraps the native PL_API library behind a managed object that owns one SDK handle for its
 * lifetime. The constructor initialises the library, creates the handle and registers a status
 * callback, and disposal undoes those steps in reverse. Each operation calls an imported function
 * with the handle, then reads the handle's error state through the shared LogError path. That path
 * logs warnings at debug level and errors at error level, and either reports failure as false or
 * throws ApplicationException. Object queries return native strings as XML, which are parsed and
 * handed to the injected factory to build domain objects or lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using PrilaRo.Core;
using WelroLio.Core;
using WelroLio.Core.Interop;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Every public operation after construction uses the single handle in _sdkHandle, so calls on
    /// one instance share the SDK's per-handle error state.
    /// </summary>
    public class PLSDKWrapper : DisposableBase, IPLSDKWrapper
    {
        #region DllImport

        /// <summary>
        /// Returns an int result code; the constructor treats any nonzero value as an error and
        /// throws.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_Init")]
        private static extern int PL_Init(int interface_version);
        /// <summary>
        /// Passed to PL_Init when the caller supplies no interface version of its own.
        /// </summary>
        public const int DefaultInterfaceVersion = 203;

        /// <summary>
        /// Writes the new handle into the out parameter and returns a result code, which the
        /// constructor also checks.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_CreateHandle")]
        private static extern int PL_CreateHandle(out IntPtr p_handle);

        /// <summary>
        /// Takes the handle by ref, so the native side receives the address of the _sdkHandle field
        /// itself.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_CloseHandle")]
        private static extern int PL_CloseHandle(ref IntPtr p_handle);

        [DllImport("PL_API.dll", EntryPoint = "PL_Exit")]
        private static extern int PL_Exit();

        /// <summary>
        /// Several string-returning imports use UTF8Marshaler to turn the returned native pointer
        /// into a managed string.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_API_VersionString")]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PL_API_VersionString();

        /// <summary>
        /// Reports whether the last call on the handle succeeded; LogError uses it to decide
        /// between error and warning.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_OK")]
        private static extern bool PL_OK(IntPtr handle);

        [DllImport("PL_API.dll", EntryPoint = "PL_ErrorNumber")]
        private static extern int PL_ErrorNumber(IntPtr handle);

        [DllImport("PL_API.dll", EntryPoint = "PL_ErrorToText")]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PL_ErrorToText(int error_number);

        [DllImport("PL_API.dll", EntryPoint = "PL_ErrorAction")]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PL_ErrorAction(int error_number);

        [DllImport("PL_API.dll", EntryPoint = "PL_ErrorBlameToText")]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        private static extern string PL_ErrorBlameToText(int blame_flags);

        /// <summary>
        /// Returns a pointer to a native structure that LastErrorInfo converts into PLSDKErrorInfo.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_ErrorDetails")]
        private static extern IntPtr PL_ErrorDetails(IntPtr handle);

        /// <summary>
        /// The native argument order puts activation_code before applicationID; Login reorders its
        /// own parameters to match.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_Login")]
        private static extern bool PL_Login(IntPtr handle, string username, string password, string activation_code, string applicationID, string cache_base_path);

        [DllImport("PL_API.dll", EntryPoint = "PL_ActivateUser")]
        private static extern bool PL_ActivateUser(IntPtr handle, string username, string password, string activation_code, string applicationID);

        /// <summary>
        /// The delegate passed here must stay reachable for as long as it is registered, which is
        /// why the wrapper keeps it in a field.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_SetStatusCallback")]
        private static extern bool PL_SetStatusCallback(IntPtr handle, PLSDKTraceStatusCallback status_CB, IntPtr p_app_context, uint CB_flags);

        /// <summary>
        /// Returns a native string pointer, which callers wrap in PLSDKString and dispose once they
        /// have the managed string.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_ListDetails")]
        private static extern IntPtr PL_ListDetails(IntPtr handle, int request_ID, string for_GUID);

        [DllImport("PL_API.dll", EntryPoint = "PL_PaletteCheckAccess")]
        private static extern IntPtr PL_PaletteCheckAccess(IntPtr handle, string for_username, string for_applicationID, string for_machineID, string for_activation_code, string brand_owner_GUID, string palette_GUID);

        [DllImport("PL_API.dll", EntryPoint = "PL_CacheControl_SetDefaultFlags")]
        private static extern uint PL_CacheControl_SetDefaultFlags(IntPtr handle, uint CC_flags);

        [DllImport("PL_API.dll", EntryPoint = "PL_CacheControl_InvalidateCache")]
        private static extern bool PL_CacheControl_InvalidateCache(IntPtr handle, uint CC_flags);

        /// <summary>
        /// Like PL_ListDetails, returns a native string pointer that CreateIslandModeRequest wraps
        /// in PLSDKString.
        /// </summary>
        [DllImport("PL_API.dll", EntryPoint = "PL_Offline_IslandRequest")]
        private static extern IntPtr PL_Offline_IslandRequest(IntPtr handle, string username, string password, string applicationID, string cache_base_path, string island_password);

        [DllImport("PL_API.dll", EntryPoint = "PL_Offline_ActivateIslandUser")]
        private static extern bool PL_Offline_ActivateIslandUser(IntPtr handle, string username, string password, string activation_code, string applicationID, string cache_base_path, string island_password);

        [DllImport("PL_API.dll", EntryPoint = "PL_Offline_IslandLogin")]
        private static extern bool PL_Offline_IslandLogin(IntPtr handle, string username, string password, string applicationID, string cache_full_path, string island_password);

        #endregion DllImport

        public const string DataFileExtension = ".xme";
        /// <summary>
        /// Evaluates to "IslandRequest.xme" because it is built from DataFileExtension.
        /// </summary>
        public const string IslandModeRequestFileName = "IslandRequest" + DataFileExtension;

        readonly ILogger _logger;
        /// <summary>
        /// Turns the parsed XML returned by the SDK into domain objects and lists.
        /// </summary>
        readonly IZenviraLiveWebServiceObjectFactory _plwsObjectFactory;
        /// <summary>
        /// Zero until PL_CreateHandle fills it; CleanUpResources skips the close and unregister
        /// calls while it is still zero.
        /// </summary>
        IntPtr _sdkHandle;
        /// <summary>
        /// Pins this wrapper so the pointer passed to the SDK as callback context stays valid until
        /// OnDispose frees it.
        /// </summary>
        GCHandle _observerHandle;
        /// <summary>
        /// Holds the delegate given to the native side so the garbage collector cannot reclaim it
        /// while native code may still call it.
        /// </summary>
        readonly PLSDKTraceStatusCallback _statusObserverCallback;

        /// <summary>
        /// Subscribers receive every SDK status update; the first nonzero return value is handed
        /// back to the SDK and stops the dispatch.
        /// </summary>
        public event Func<PLSDKStatusInfo, PLSDKCallbackReturn> StatusUpdated;

        public PLSDKWrapper(ILogger logger, IZenviraLiveWebServiceObjectFactory plwsObjectFactory, int interface_version = DefaultInterfaceVersion)
        {
            _logger = logger;
            _plwsObjectFactory = plwsObjectFactory;

            // Initialize SDK
            int res = PL_Init(interface_version);
            // A failing PL_Init throws before any handle exists, so no native handle is left
            // behind.
            LogErrorAndThrow("PL_Init", res);

            res = PL_CreateHandle(out _sdkHandle);
            LogErrorAndThrow("PL_CreateHandle", res);

            // The GCHandle is allocated only after both native calls succeed. The delegate is
            // stored before registration so the field, not a temporary, keeps it alive.
            _observerHandle = GCHandle.Alloc(this);
            _statusObserverCallback = OnStatusCallback;
            PL_SetStatusCallback(_sdkHandle, _statusObserverCallback, GCHandle.ToIntPtr(_observerHandle), 0);
            // Reads the handle's state instead of the bool return. A failure here throws from the
            // constructor after the handle was created.
            CheckForSuccessAndThrow("PL_SetStatusCallback");
        }

        /// <summary>
        /// Unregisters and closes the SDK first, and frees the GCHandle only afterwards, so the
        /// native side can no longer call back with a pointer to a freed handle.
        /// </summary>
        protected override void OnDispose()
        {
            // Cleanup only logs failures and never throws, so disposal always goes on to free the
            // GCHandle.
            CleanUpResources();

            if (_observerHandle.IsAllocated)
            {
                _observerHandle.Free();
            }
        }

        private void CleanUpResources()
        {
            if (_sdkHandle != IntPtr.Zero)
            {
                // Clears the callback before closing so the SDK cannot call OnStatusCallback
                // during or after the close.
                PL_SetStatusCallback(_sdkHandle, null, IntPtr.Zero, 0);
                int res = PL_CloseHandle(ref _sdkHandle);
                LogError("PL_CloseHandle", res);
            }
            // PL_Exit runs even when no handle was created, pairing with the PL_Init call the
            // constructor made first.
            int result = PL_Exit();
            LogError("PL_Exit", result);
        }

        /// <summary>
        /// Used for functions that return a result code directly. The code is always treated as an
        /// error, so any nonzero value throws; for example, a code of 5 logs an error and throws
        /// with that same message.
        /// </summary>
        private void LogErrorAndThrow(string methodName, int resultCode)
        {
            string exceptionMessage;
            if (LogError(methodName, (PLSDKError)resultCode, true, out exceptionMessage))
            {
                throw new ApplicationException(exceptionMessage);
            }
        }

        /// <summary>
        /// Shared by every error check. A null code means "read the handle's last error", and the
        /// severity then comes from PL_OK instead of the isError argument. It returns true only
        /// when the code is nonzero and counts as an error, and only then does errorMessage carry
        /// the logged text.
        /// </summary>
        private bool LogError(string methodName, PLSDKError? errorCodeParam, bool isError, out string errorMessage)
        {
            errorMessage = null;
            bool validateErrorCode = !errorCodeParam.HasValue;
            // An explicit code is used as given and the handle is not queried, so the error
            // details below are skipped for it.
            PLSDKError errorCode = validateErrorCode ? LastErrorCode : errorCodeParam.Value;
 
			if (validateErrorCode)
			{
				// If the param state has been passed in, we've already determined if it's a warning or error
				isError = !WasLastOperationOK;
			}

            // A zero code means nothing to report; it returns false with a null message whatever
            // isError says.
            if (errorCode == 0)
            {
				return false;
            }

            StringBuilder sb = new StringBuilder();
            // Produces text such as "Error [description] was reported by function [PL_Login] (5:
            // Name)", where the description comes from PL_ErrorToText and the name from the enum.
            sb.AppendFormat("{0} [{1}] was reported by function [{2}] ({3})"
                        , isError ? "Error" : "Warning"
                        , DescriptionForError(errorCode)
                        , methodName
						, string.Format("{0}: {1}", (int)errorCode, errorCode)
                        );

			// Details come from the handle's current error, so they are added only when the code
			// was also read from the handle.
			if (ShouldLogErrorDetails && validateErrorCode)
			{
				var info = LastErrorInfo;
				
				// Type and origin lines appear only for positive values; the recommendation line
				// is always added.
				if (info.blame > 0)
				{
					sb.AppendFormat("{0}Type: {1}", Environment.NewLine, info.blame_text);
				}
				if (info.origin > 0)
				{
					sb.AppendFormat("{0}Origin: {1}", Environment.NewLine, info.origin_text);
				}
				sb.AppendFormat("{0}Recommendation: {1}", Environment.NewLine, info.action_text);
			}
            // A nonzero code whose operation still reported OK is logged at debug level as a
            // warning and counts as success.
            if (!isError)
            {
                _logger.Debug(sb.ToString());
				return false;
            }
            errorMessage = sb.ToString();
			_logger.Error(errorMessage);
			return true;
        }

		/// <summary>
		/// Logs a result code without throwing. It defaults to error severity and discards the
		/// message, which suits cleanup paths.
		/// </summary>
		private void LogError(string methodName, int resultCode, bool isError = true)
		{
			string exceptionMessage;
			LogError(methodName, (PLSDKError)resultCode, isError, out exceptionMessage);
		}

		/// <summary>
		/// The false argument has no effect, because a null code makes LogError take the severity
		/// from PL_OK. It returns true both on success and on a warning.
		/// </summary>
		private bool CheckForSuccess(string methodName)
		{
			string errorMessage;
			return !LogError(methodName, null, false, out errorMessage);
		}

		/// <summary>
		/// Same check as CheckForSuccess, except an error throws ApplicationException carrying the
		/// logged message.
		/// </summary>
		private void CheckForSuccessAndThrow(string methodName)
		{
			string errorMessage;
			if (LogError(methodName, null, false, out errorMessage))
			{
				throw new ApplicationException(errorMessage);
			}
		}

        #region SDK Services

        public string SdkVersionDescription
        {
            get { return PL_API_VersionString(); }
        }

        /// <summary>
        /// Off by default. When set, handle-based error logs gain type, origin and recommendation
        /// lines.
        /// </summary>
        public bool ShouldLogErrorDetails { get; set; }

        public bool WasLastOperationOK
        {
            get { return PL_OK(_sdkHandle); }
        }

        public PLSDKError LastErrorCode
        {
            get { return (PLSDKError)PL_ErrorNumber(_sdkHandle); }
        }

        public string DescriptionForError(PLSDKError errorCode)
        {
            return PL_ErrorToText((int)errorCode);
        }

        public string ActionForError(PLSDKError errorCode)
        {
            return PL_ErrorAction((int)errorCode);
        }

        public string DescriptionForErrorSource(PLSDKErrorSource errorSource)
        {
            return PL_ErrorBlameToText((int)errorSource);
        }

        public PLSDKErrorInfo LastErrorInfo
        {
            // Marshals a fresh copy of the native error structure on every read, so it reflects
            // whatever call ran last on the handle.
            get { return (PLSDKErrorInfo)Marshal.PtrToStructure(PL_ErrorDetails(_sdkHandle), typeof(PLSDKErrorInfo)); }
        }

        #endregion

        #region User management

        public bool Login(string username, string password, string applicationId, string activationCode = null, string cacheBasePath = null)
        {
            // The native bool result is ignored. Success is judged from the handle's error state,
            // so warnings still return true.
            PL_Login(_sdkHandle, username, password, activationCode, applicationId, cacheBasePath);
			return CheckForSuccess("PL_Login");
        }

        public bool ActivateUser(string username, string password, string activationCode, string applicationId)
        {
            PL_ActivateUser(_sdkHandle, username, password, activationCode, applicationId);
			return CheckForSuccess("PL_ActivateUser");
        }

        #endregion

        #region StatusCallback
        /// <summary>
        /// Called by the SDK through the registered delegate. It marshals the native status
        /// structure and returns the dispatcher's int to the SDK.
        /// </summary>
        private int OnStatusCallback(IntPtr userContextPointer, IntPtr statusInfoPointer)
        {
            var statusInfo = (PLSDKStatusInfo)Marshal.PtrToStructure(statusInfoPointer, typeof(PLSDKStatusInfo));

            return InvokeStatusCallback(statusInfo);
        }

        /// <summary>
        /// Returns 0 when there are no subscribers. Otherwise handlers run in subscription order
        /// until one returns nonzero; for example, with handlers returning 0, 2 and 0, the SDK gets
        /// 2 and the third handler is never called.
        /// </summary>
        private int InvokeStatusCallback(PLSDKStatusInfo statusInfo)
        {
            if (StatusUpdated == null)
            {
                return 0;
            }

            foreach (Func<PLSDKStatusInfo, PLSDKCallbackReturn> callbackReceiver in StatusUpdated.GetInvocationList())
            {
                PLSDKCallbackReturn result = callbackReceiver(statusInfo);
                if ((int)result != 0)
                {
                    return (int)result;
                }
            }
            return 0;
        }

        #endregion

        #region Objects

        /// <summary>
        /// The PLSDKString is turned into a string as the return value, before the using block
        /// disposes the native buffer.
        /// </summary>
        public string GetObjectXml(PLSDKRequestType requestType, Guid? objectId = null)
        {
            using (PLSDKString requestXml = new PLSDKString(PL_ListDetails(_sdkHandle,
                                                                            (int)requestType,
                                                                            objectId.ToOptionalString())))
            {
                // Relies on PLSDKString converting implicitly to string.
                return requestXml;
            }
        }

        public string GetBrandOwnerXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.BrandOwner, objectId);
        }

        public string GetSubstrateXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.Substrate, objectId);
        }

        public string GetPrintingConditionXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.PrintingCondition, objectId);
        }

        public string GetFinishXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.Finish, objectId);
        }

        public string GetWorkflowXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.Workflow, objectId);
        }

        public string GetDependentStandardConditionXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.DependentStandardCondition, objectId);
        }

        public string GetWorkingStandardXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.WorkingStandard, objectId);
        }

        public string GetColorSpecificationXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.ColorSpecification, objectId);
        }

        /// <summary>
        /// Uses no object id, because the user-details request is about the logged-in user.
        /// </summary>
        public string GetUserDetailsXml()
        {
            return GetObjectXml(PLSDKRequestType.UserDetails);
        }

        // Added to fit with other Get data member signatures
        string GetUserDetailsXml(Guid? objectId)
        {
            return GetUserDetailsXml();
        }

        public string GetPaletteXml(Guid? objectId = null)
        {
            return GetObjectXml(PLSDKRequestType.PaletteInfo, objectId);
        }

        public string GetAvailablePalettesXml(string username, string applicationId, Guid? paletteId = null, Guid? brandOwnerId = null)
        {
            // The machine ID and activation code arguments are passed as null; only user,
            // application, brand owner and palette are sent.
            using (PLSDKString availablePalettesXml = new PLSDKString(PL_PaletteCheckAccess(_sdkHandle,
                                                                                            username,
                                                                                            applicationId,
                                                                                            null,
                                                                                            null,
                                                                                            brandOwnerId.ToOptionalString(),
                                                                                            paletteId.ToOptionalString())))
            {
                return availablePalettesXml;
            }
        }

        /// <summary>
        /// Always requests with a null id, which is the list form of each getter. A null XML string
        /// gives an empty list rather than null, while malformed XML makes XDocument.Parse throw.
        /// </summary>
        static IList<T> GetObjectsFromXmlCall<T>(Func<Guid?, string> getXmlAction, Func<XDocument, IList<T>> convertFunction)
        {
            string xml = getXmlAction(null);

            if (xml == null)
            {
                return new List<T>();
            }

            XDocument xDoc = XDocument.Parse(xml);

            return convertFunction(xDoc);
        }

        public IList<IZenviraLivePalette> GetPalettes()
        {
            // Each list getter pairs an XML getter with the matching factory method that parses a
            // whole document.
            return GetObjectsFromXmlCall(GetPaletteXml, x => _plwsObjectFactory.PalettesFromDocument(x));
        }

        public IList<IBrandOwner> GetBrandOwners()
        {
            return GetObjectsFromXmlCall(GetBrandOwnerXml, x => _plwsObjectFactory.BrandOwnersFromDocument(x));
        }

        public IList<IColorSpecification> GetColorSpecifications()
        {
            return GetObjectsFromXmlCall(GetColorSpecificationXml, x => _plwsObjectFactory.ColorSpecificationsFromDocument(x));
        }

        public IList<IFinish> GetFinishes()
        {
            return GetObjectsFromXmlCall(GetFinishXml, x => _plwsObjectFactory.FinishesFromDocument(x));
        }

        public IList<IPrintingCondition> GetPrintingConditions()
        {
            return GetObjectsFromXmlCall(GetPrintingConditionXml, x => _plwsObjectFactory.PrintingConditionsFromDocument(x));
        }

        public IList<ISubstrate> GetSubstrates()
        {
            return GetObjectsFromXmlCall(GetSubstrateXml, x => _plwsObjectFactory.SubstratesFromDocument(x));
        }

        public IList<IWorkflow> GetWorkflows()
        {
            return GetObjectsFromXmlCall(GetWorkflowXml, x => _plwsObjectFactory.WorkflowsFromDocument(x));
        }

        public IList<IWorkingStandard> GetWorkingStandards()
        {
            return GetObjectsFromXmlCall(GetWorkingStandardXml, x => _plwsObjectFactory.WorkingStandardsFromDocument(x));
        }

        public IList<IDependentStandardCondition> GetDependentStandardConditions()
        {
            return GetObjectsFromXmlCall(GetDependentStandardConditionXml, x => _plwsObjectFactory.DependentStandardConditionsFromDocument(x));
        }

        // Grabs generic object from API for DigitalBridgeLib correlated object functions, transforms it into
        // a PLWS object via the PLWS object factory via a delegate (convertFunction), and returns the resulting object.
        static T GetObjectFromXmlCall<T>(Func<Guid?, string> getXmlAction, Guid? objectId, Func<XElement, T> convertFunction)
            
        {
            string xml = getXmlAction(objectId);
            

            if (xml == null)
            {
                return default(T);
            }

            XDocument xDoc = XDocument.Parse(xml);

            if (xDoc.Root != null)
            {
                // A "DbObject" root is treated as a wrapper and its first child is used. If that
                // first child node is not an element, the as cast yields null and null is passed
                // to convertFunction.
                XElement root = xDoc.Root.Name == "DbObject"
                                    ? xDoc.Root.FirstNode as XElement
                                    : xDoc.Root;

                return convertFunction(root);
            }
            return default(T);
        }


        /// <summary>
        /// The Guid converts implicitly to Guid?, so the single-object getters reuse the same XML
        /// getters as the lists.
        /// </summary>
        public IZenviraLivePalette GetPalette(Guid objectId)
        {
            return GetObjectFromXmlCall(GetPaletteXml, objectId, x => _plwsObjectFactory.PaletteFromElement(x));
        }

        public IBrandOwner GetBrandOwner(Guid objectId)
        {
            return GetObjectFromXmlCall(GetBrandOwnerXml, objectId, x => _plwsObjectFactory.BrandOwnerFromElement(x));
        }

        public IColorSpecification GetColorSpecification(Guid objectId)
        {
            return GetObjectFromXmlCall(GetColorSpecificationXml, objectId, x => _plwsObjectFactory.ColorSpecificationFromElement(x));
        }

        public IFinish GetFinish(Guid objectId)
        {
            return GetObjectFromXmlCall(GetFinishXml, objectId, x => _plwsObjectFactory.FinishFromElement(x));
        }

        public IPrintingCondition GetPrintingCondition(Guid objectId)
        {
            return GetObjectFromXmlCall(GetPrintingConditionXml, objectId, x => _plwsObjectFactory.PrintingConditionFromElement(x));
        }

        public ISubstrate GetSubstrate(Guid objectId)
        {
            return GetObjectFromXmlCall(GetSubstrateXml, objectId, x => _plwsObjectFactory.SubstrateFromElement(x));
        }

        public IWorkflow GetWorkflow(Guid objectId)
        {
            return GetObjectFromXmlCall(GetWorkflowXml, objectId, x => _plwsObjectFactory.WorkflowFromElement(x));
        }

        public IWorkingStandard GetWorkingStandard(Guid objectId)
        {
            return GetObjectFromXmlCall(GetWorkingStandardXml, objectId, x => _plwsObjectFactory.WorkingStandardFromElement(x));
        }

        public IDependentStandardCondition GetDependentStandardCondition(Guid objectId)
        {
            return GetObjectFromXmlCall(GetDependentStandardConditionXml, objectId, x => _plwsObjectFactory.DependentStandardConditionFromElement(x));
        }

        public IZenviraLiveUser GetUser()
        {
            // Guid.Empty only satisfies the delegate signature; the user-details overload ignores
            // it.
            return GetObjectFromXmlCall(GetUserDetailsXml, Guid.Empty, x => _plwsObjectFactory.UserFromElement(x));
        }

        public IList<IZenviraLivePalette> GetAvailablePalettes(string username, string applicationId, Guid? paletteId = null, Guid? brandOwnerId = null)
        {
            // The Guid? argument supplied by GetObjectsFromXmlCall is ignored. The lambda captures
            // this method's parameters instead, so the access-check query reuses the same null and
            // parse handling.
            return GetObjectsFromXmlCall<IZenviraLivePalette>((unusedId) => GetAvailablePalettesXml(username, applicationId, paletteId, brandOwnerId)
                                                      , (xDoc) => _plwsObjectFactory.PalettesFromDocument(xDoc));
        }

		/// <summary>
		/// Passes a request id to PL_ListDetails based on two flags: the tens digit follows
		/// shouldForceLoadIntoCache (4 or 3) and the units digit follows shouldIncludeTints (1 or
		/// 0).
		/// </summary>
		public string GetPaletteCxf(Guid? paletteId, bool shouldIncludeTints = false, bool shouldForceLoadIntoCache = false)
		{
			// For example, shouldForceLoadIntoCache false and shouldIncludeTints true selects 31,
			// while both true selects 41.
			int mode = shouldForceLoadIntoCache
						   ? (shouldIncludeTints ? 41 : 40)
						   : (shouldIncludeTints ? 31 : 30);
			// This call uses ToString on the Guid? rather than ToOptionalString as the other
			// requests do.
			using (PLSDKString paletteCxf = new PLSDKString(PL_ListDetails(_sdkHandle, mode, paletteId.ToString())))
			{
				return paletteCxf;
			}
		}
		#endregion

		/// <summary>
		/// Returns the native function's value cast back to the enum and does no error check on the
		/// handle.
		/// </summary>
		public PLSDKCacheControlDirective SetDefaultCacheFlags(PLSDKCacheControlDirective cacheControlDirective = PLSDKCacheControlDirective.DEFAULT_VERIFY)
		{
			uint lastFlags = PL_CacheControl_SetDefaultFlags(_sdkHandle, (uint)cacheControlDirective);
			return (PLSDKCacheControlDirective)lastFlags;
		}

		public bool InvalidateCache(PLSDKCacheControlDirective cacheControlDirective = PLSDKCacheControlDirective.QUICK_REFRESH)
		{
			// The bool result is ignored; CheckForSuccess reads the handle's state instead.
			PL_CacheControl_InvalidateCache(_sdkHandle, (uint)cacheControlDirective);
			return CheckForSuccess("PL_CacheControl_InvalidateCache"); 
		}

		#region Island Mode

		/// <summary>
		/// Request to run in Island Mode
		/// </summary>
		/// <param name="username">The User Name of the user that wants to run in island mode</param>
		/// <param name="password">The password for the user</param>
		/// <param name="applicationId">The SubscriberCode of a valid Zenvira Live SDK Subscription.</param>
		/// <param name="cacheBasePath">Base directory for the cache. Optional, default value is empty</param>
		/// <param name="islandModePassword">The passphrase used to sign the request or null for no set passphrase.</param>
		/// <returns>Path to the request file that can be used for generating a SDK-enabled island mode data file. File will have an extension of xme or null if there was a problem obtaining the request.</returns>
		public string CreateIslandModeRequest(string username, string password, string applicationId, string islandModePassword, string cacheBasePath = null)
		{
			// No error check follows this call; callers get whatever string the native pointer
			// converts to.
			using (PLSDKString requestDirPath = new PLSDKString(PL_Offline_IslandRequest(_sdkHandle, username, password, applicationId, cacheBasePath, islandModePassword)))
			{
				return requestDirPath;
			}
		}

		/// <summary>
		///  Request to run in Island Mode from an already "LoggedIn" user
		/// </summary>
		/// <param name="islandModePassword">The passphrase used to sign the request or null for no set passphrase.</param>
		/// <returns>Path to the request file that can be used for generating a SDK-enabled island mode data file.</returns>
		public string CreateIslandModeRequest(string islandModePassword = null)
		{
			// cacheBasePath is left at its null default, so only the island password is sent.
			return CreateIslandModeRequest(null, null, null, islandModePassword);
		}


		/// <summary>
		/// Connect to PL server to activate a SDK user
		/// </summary>
		/// <param name="username">The User Name of the user that wants to run in island mode</param>
		/// <param name="password">The password for the user</param>
		/// <param name="activationCode">An activation code the user has received via email</param>
		/// <param name="applicationId">The SubscriberCode of a valid Zenvira Live SDK Subscription.</param>
		/// <param name="requestDirPath">The directory path in which the request data has been stored.</param>
		/// <param name="islandModePassword">The passphrase used to sign the request or null for no set passphrase.</param>
		public bool ActivateIslandUser(string username, string password, string activationCode, string applicationId, string requestDirPath, string islandModePassword)
		{
			// The native side receives requestDirPath in its cache_base_path position, and the
			// island password last.
			PL_Offline_ActivateIslandUser(_sdkHandle, username, password, activationCode, applicationId, requestDirPath, islandModePassword);
			return CheckForSuccess("PL_Offline_ActivateIslandUser");
		}

		/// <summary>
		/// Login the SDK user without Internet connection (or if an authorization error has occurred while running on-line)
		/// </summary>
		/// <param name="username">The User Name of the user that wants to run in island mode</param>
		/// <param name="password">The password for the user</param>
		/// <param name="applicationId">The SubscriberCode of a valid Zenvira Live SDK Subscription.</param>
		/// <param name="requestDirPath">The directory path in which the request data has been stored.</param>
		/// <param name="islandModePassword">The password used in the generation of the request data. Special note: PL_Offline_IslandLogin must use the same password value that was used in preparing the data during the island request or login will fail.</param>
		public bool IslandLogin(string username, string password, string applicationId, string requestDirPath, string islandModePassword)
		{
			// Success follows the handle state, so a warning still counts as a successful offline
			// login.
			PL_Offline_IslandLogin(_sdkHandle, username, password, applicationId, requestDirPath, islandModePassword);
			return CheckForSuccess("PL_Offline_IslandLogin");
		}

		#endregion Island Mode
	}
}
