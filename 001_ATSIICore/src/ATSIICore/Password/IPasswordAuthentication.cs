namespace ATSIICore.Password
{
    /// <summary>
    /// Summary description for IPasswordRequester.
    /// </summary>
    public interface IPasswordAuthentication
    {
        /// <summary>
        /// Reports whether the user has authenticated.
        /// </summary>
        bool IsAuthenticated();
    }
}
