namespace AlraLio.Utility.AUI
{
    /// <summary>
    /// Provides an interface to the AUIInfo
    /// </summary>
    public interface IAUIInfo
    {
        /// <summary>
        /// Gets or sets the license status.
        /// </summary>
        /// <value>The license status.</value>
        ELicenseStatus LicenseStatus { get; set; }

        /// <summary>
        /// Gets or sets the remaining days.
        /// </summary>
        /// <value>The remaining days.</value>
        string RemainingDays { get; set; }

        /// <summary>
        /// Gets or sets the Level of the App.
        /// </summary>
        /// <value>The level.</value>
        int AppLevel { get; set; }
    }


    /// <summary>
    /// Defines the possible values for the license STATUS.
    /// </summary>
    public enum ELicenseStatus
    {
        /// <summary>
        /// None
        /// </summary>
        OCX_NOT_REGISTER = -1,

        /// <summary>
        /// ERROR
        /// </summary>
        STATUS_ERROR,

        /// <summary>
        /// EXPIRED
        /// </summary>
        STATUS_EXPIRED,

        /// <summary>
        /// EVALUATION
        /// </summary>
        STATUS_EVALUATION,

        /// <summary>
        /// LICENSED
        /// </summary>
        STATUS_LICENSED
    }
}
