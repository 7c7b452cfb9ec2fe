namespace ATSIICore.Password
{
    /// <summary>
    /// Summary description for EChangePasswordState.
    /// </summary>
    public enum EChangePasswordState
    {
        /// <summary>
        /// SUCCESS is 0.
        /// </summary>
        SUCCESS = 0,
        INVALID,
        MISMATCH
    }
}
