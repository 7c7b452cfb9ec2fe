namespace PrilaRo.Core.ZenviraLive
{
	/// <summary>
	/// Numeric values must match the codes the native SDK returns, so members can be added but
	/// never renumbered; the uint base keeps the 25000+ range unsigned.
	/// </summary>
	public enum PLSDKError : uint
	{
		/// <summary>
		/// Zero is the only success value; every other member is an error, a progress status or a
		/// web service result.
		/// </summary>
		PL_ERR_OK = 0x00,
		/*! 
			 *  ERRORS  (values returned by the Zenvira Live SDK)
			 */
		PL_ERR_COPYRIGHT_INFO = 25000,
		/*!< wrong copyright value */
		PL_ERR_NOT_INITIALIZED = 25001,
		/*!< the SDK is not initialized */
		PL_ERR_NOMEM = 25002,
		/*!< memory alloc error */
		PL_ERR_INVALID_HANDLE = 25003,
		/*!< PLSDKHandle is invalid */
		PL_ERR_INVALID_ARGUMENT = 25004,
		/*!< some function is passed an invalid argument */
		PL_ERR_SYSTEM_INIT = 25005,
		/*!< clock or other system GTI level facility failed to initialize */
		PL_ERR_INVALID_CALL_SEQ = 25007,
		/*!< invalid call sequence (ie calling plsdk_free then plsdk_free again ...) */
		PL_ERR_NOT_IMPLEMENTED = 25008,
		/*!< not implemented feature */
		PL_ERR_INTERNAL = 25009,
		/*!< internal error */
		PL_ERR_BAD_ENTITY = 25010,
		/*!< bad entity has been passed as a parameter */
		PL_ERR_NO_DATA = 25011,
		/*!< no content was found with the given criteria */
		PL_ERR_NO_CACHE = 25012,
		/*!< the search was done in the local cache and no content was found */
		PL_ERR_NO_LICENSE = 25013,
		/*!< no license / oem information has been found ( note: this status applies only to the entities: PL_REQUEST_Process, PL_REQUEST_ColorSpecification and PL_REQUEST_ActivateUser ) */
		PL_ERR_PALETTE_EXPIRED = 25014,
		/*!< the palette's metadata is expired and needs to be updated */
		PL_ERR_NO_PALETTE = 25015,
		/*!< there is no cached palette matching the given criteria (uuid, data_id...). See plsdk_load_palette */
		PL_ERR_OFFLINE_EXPIRED = 25016,
		/*!< the device / application is offline and was offline for too long */
		PL_ERR_BAD_USERNAME_OR_PWD = 25017,
		/*!< returned in case of authentication with invalid username and/or invalid password */
		/* UPDATER error codes */
		PL_ERR_NETWORK_INIT = 25020,
		/*!< whatever went wrong with network initialization */
		PL_ERR_DNS = 25021,
		/*!< host resolution failed */
		PL_ERR_CONNECT = 25022,
		/*!< connection (host/port) could not be reached */
		PL_ERR_PROXY = 25023,
		/*!< something went wrong while trying to reach the target with any defined proxy policy */
		PL_ERR_SSL_HANDSHAKE = 25024,
		/*!< ssl is not consistent with current date/time or server not recognized by the certificate */
		PL_ERR_NET_SEND_RECEIVE = 25025,
		/*!< i/o error during communication with server */
		PL_ERR_PROTOCOL = 25028,
		/*!< e.g. omade error but couldn't extract headers */
		PL_ERR_NETWORK_GENERIC = 25029,
		/// <summary>
		/// Cache and filesystem errors sit in the 25050 block, apart from the network errors in the
		/// 25020 block.
		/// </summary>
		PL_ERR_CACHE_INIT = 25050,
		/*!< cache was not initialized */
		PL_ERR_CACHE_LOCK_TIMEOUT = 25053,
		/*!< someone else is using the cache */
		PL_ERR_CACHE_DELETE = 25054,
		/*!< unable to delete a metafile (as a WS response) or cached palette object */
		PL_ERR_CACHE_WRITE = 25055,
		/*!< write error */
		PL_ERR_CACHE_READ = 25057,
		/*!< read error */
		PL_ERR_FILESYSTEM_GENERIC = 25059,
		/*!< various filesystem errors: not created, removed directory, not able to locate a (meta)file */
		PL_ERR_ISLAND_RQ_EXPIRED = 25096,
		/*!< land PL_REQUEST_UserDetails has expired */
		PL_ERR_BAD_ISLAND_RQ_PWD = 25097,
		/*!< The password retrieved at the last PL_REQUEST_UserDetails is wrong */
		PL_ERR_CACHE_CORRUPTION = 25098,
		/*!< There was some corruption in the cache metafiles, this should NEVER happen ! */
		PL_ERR_TIME_INCONSISTENCY = 25099,
		/*!< time integrity check has failed: the user cannot contact PL CMS server due to system date/time not updated */
		PL_ERR_USER_ABORT = 25201,
		/*!< user has clicked Cancel */
		PL_STATUS_NET_INIT = 25320,
		/*!< share network layer */
		PL_STATUS_DNS_REQUEST = 25321,
		/// <summary>
		/// The status codes from 25320 follow the network errors with a 300 offset, e.g.
		/// PL_ERR_CONNECT 25022 and PL_STATUS_NET_CONNECT 25322.
		/// </summary>
		PL_STATUS_NET_CONNECT = 25322,
		PL_STATUS_NET_PROXY = 25323,
		PL_STATUS_HANDSHAKE = 25324,
		PL_STATUS_NET_SEND = 25325,
		PL_STATUS_NET_HEADERS = 25326,
		PL_STATUS_NET_RECEIVE = 25327,
		PL_STATUS_PROCESSING = 25328,
		PL_STATUS_NET_CLOSE = 25329,
		PL_STATUS_NETIO_SEND = 25335,
		/*!< custom network layer */
		PL_STATUS_NETIO_RECEIVE_WAIT = 25336,
		PL_STATUS_NETIO_RECEIVE = 25337,
		/// <summary>
		/// Updater progress statuses; their order in a download follows the notes on the members
		/// below.
		/// </summary>
		PL_STATUS_DOWNLOADING_METAFILES = 25341,
		/*!< updater layer */
		PL_STATUS_REQUESTING_PALETTE = 25342,
		/*!< then PL_STATUS_NET_CONNECT */
		PL_STATUS_DOWNLOADING_PALETTE = 25343,
		/*!< then DNS/Connect/Handshake/..  */
		PL_STATUS_RETURNING = 25349,
		/// <summary>
		/// Cache layer statuses are reported through the progress callback only.
		/// </summary>
		PL_STATUS_CACHE_LOCK = 25351,
		/*!< cache layer (progress callback only) */
		PL_STATUS_CACHE_LOCK_RETRY = 25352,
		PL_STATUS_DISK_WRITE = 25355,
		/*!< generic file system operation */
		PL_STATUS_DISK_READ = 25357,
		PL_STATUS_DISK_IO = 25358,
		PL_STATUS_CACHE_UNLOCK = 25359,
		/// <summary>
		/// 25399 sits just below the web service block for a server reply that maps to no known
		/// code.
		/// </summary>
		PL_ERR_WS_UNKNOWN = 25399,
		/// <summary>
		/// Web service codes are 25400 plus the server's own code, e.g. server code 07 becomes
		/// 25407; the gaps at 09, 12 and 14 have no member here.
		/// </summary>
		PL_ERR_WS_OK = 25400,
		/*!< from here on, values are web service response */
		PL_ERR_WS_01_GENERIC = 25401,
		/*!< generic error (contact a PL administrator) */
		PL_ERR_WS_02_ERR_ENCODING_PWD = 25402,
		/*!< error when md5 hash */
		PL_ERR_WS_03_DB_CONNECTION_ERR = 25403,
		/*!< webservice cannot access PL CMS DB  */
		PL_ERR_WS_04_PWD_CHANGE_REQUIRED = 25404,
		/*!< must change password (contact a PL administrator) */
		PL_ERR_WS_05_REGISTRATION_PENDING = 25405,
		/*!< user has signed up but not been approved yet */
		PL_ERR_WS_06_USER_LOCKED_OUT = 25406,
		/*!< user has an explicitly locked status in the CMS */
		PL_ERR_WS_07_BAD_USERNAME_OR_PWD = 25407,
		/*!< see error message to deduce whether username is empty, not found into CMS, or bad password */
		PL_ERR_WS_08_NOT_AUTHORIZED = 25408,
		/*!< the user does not belong to the customer(organization) id */
		PL_ERR_WS_10_BAD_ENTITY = 25410,
		/*!< should really avoid this error */
		PL_ERR_WS_11_NO_DATA = 25411,
		/*!< no error, just no content for this combination of ids (custid, palid) */
		PL_ERR_WS_13_NO_LICENSE = 25413,
		/*!< (ios, and other 3rd part app only) your app_id is unknown to CMS server */
		PL_ERR_WS_15_ACT_CODE_INVALID = 25415,
		/*!< (ios, and other 3rd part app only) */
		PL_ERR_WS_16_ACT_ALREADY_USED = 25416,
		/*!< (ios, and other 3rd part app only) */
		PL_ERR_WS_17_ACT_INVALID_APPID = 25417,
		/*!< generated activation code inconsistent with given app id (this should never happen, if it does, server has a problem) (ios, and other 3rd part app only) */
		PL_ERR_WS_18_ACT_CODE_MISMATCH = 25418,
		/*!< (ios, and other 3rd part app only) */
		PL_ERR_WS_19_ACT_MISSING_ID = 25419,
		/*!< should never happen, returned PL_ERR_BAD_ENTITY instead */
		PL_ERR_WS_20_EULA_GRACE_WARNING = 25420,
		/*!< kept as a remainder */
		PL_ERR_WS_21_EULA_GRACE_EXPIRED = 25421,
		/*!< we don't support this feature for now. (ios, and other 3rd part app only) */
		PL_ERR_WS_22_LIC_PER_SEAT_EXCEEDED = 25422,
		/*!< only activated can access */
		PL_ERR_WS_23_ACT_PER_SEAT_NONSENSE = 25423,
		/*!< app-id doesn't require any activation */
		PL_ERR_WS_24_INVALID_SEC_TOKEN = 25424	/*!< mandatory token such as user SignIn token is invalid */
	}
}
