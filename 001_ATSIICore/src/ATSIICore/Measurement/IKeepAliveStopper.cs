namespace ATSIICore.Measurement
{
    /// <summary>
    /// Stops keep-alive only when this is the keep-alive connection; returns whether it did.
    /// </summary>
    public interface IKeepAliveStopper
    {
        /// <summary>
        /// Method for stopping the keep alive timer asynchronously if the connection is the keep alive connection.
        /// </summary>
        bool StopKeepAlive();
    };
}
