namespace PrilaRo.Core.ZenviraLive
{
	public enum ZenviraLiveUpdateMode
	{
		NotSet = 0,
		BackgroundCheck = 1,
		ScheduledCheck = 2,
		ManualCheck = 3,
		ManualCheckFromLocalFile = 4,
		EasyExportCheck = 5,
		EasyExportDownload = 6,
	}
	/// <summary>
	/// Each member's ordinal equals the absolute server code in its comment, e.g.
	/// InvalidUserIdPassword is 7 for [-07], so insertions or reordering break the mapping.
	/// </summary>
	public enum ZenviraLiveWebServiceError
	{
		NotSet = 0,
		GenericError,					// [-01] generic error (contact a PL administrator)
		ErrorEncodingPassword,			// [-02] error when md5 hash
		DatabaseConnectionError,		// [-03] webservice cannot access PL CMS DB 
		UserRequiresPasswordChange,		// [-04] must change password (contact a PL administrator)
		UserRegistrationNotApproved,	// [-05] user has signed up but not been approved yet
		UserLockedOut,					// [-06] user has an explicitly locked status in the CMS
		InvalidUserIdPassword,			// [-07] see error message to deduce whether username is empty, not found into CMS, or bad password
		NotAuthorized,					// [-08] the user does not belong to the customer(organization) id
		/// <summary>
		/// Placeholder that keeps code -09 at ordinal 9 so the later members line up.
		/// </summary>
		Unused,							// [-09] unused error code
		IncorrectEntitySpecified,		// [-10] should really avoid this error
		NoDataFound,					// [-11] no error, just no content for this combination of ids (custid, palid)
		RequiredSingleSelectionNotFound,// [-12] occurs during surface search if no results are found, but more than one was required
		LicenseKeyNotRegistered,		// [-13] the license key provided to the server does not exist in the PL CMS
		MachineIdNotRecognised,			// [-14] ios (and other 3rd part apps only) machine id is unknown in the CMS
		InvalidActivationKey,			// [-15] (ios, and other 3rd part app only)
		ActivationKeyAssigned,			// [-16] ios (and other 3rd part app only)
		InvalidApplication,				// [-17] ios (and other 3rd part app only) generated activation code inconsistent with given app id
		ApplicationActivationMismatch,	// [-18] (ios, and other 3rd part app only)
		MissingMachineId				// [-19] ios (and other 3rd part app only) should never happen, returned PL_ERR_BAD_ENTITY instead
	}

	public enum ZenviraLiveFileGenerationStatus
	{
		/// <summary>
		/// NotSet is -1 so that the first real state, Initializing, is 0.
		/// </summary>
		NotSet = -1,
		Initializing,
		Running,
		Complete
	}

	public enum WebServiceRequestResult
	{
		/// <summary>
		/// NotSet is -1 so that Success is 0.
		/// </summary>
		NotSet = -1,
		Success,
		Failure,
		ServerUnreachable
	}
}
