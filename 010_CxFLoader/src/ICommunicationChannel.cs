namespace CxFLoader
{
    /// <summary>
    /// Link to one instrument; the visitor reserves it around each multi-step exchange so no other
    /// use of the link can come in between.
    /// </summary>
    public interface ICommunicationChannel
    {
        /// <summary>
        /// connection name (e.g. COM-port) and details
        /// </summary>
        string ChannelInfo { get;}

        string SendAndReceive(byte[] command);

        /// <summary>
        /// Reserve this connection for exclusive use
        /// </summary>
        void Reserve();

        /// <summary>
        /// Returns the reserved connection
        /// </summary>
        void Unreserve();

        void Stop();
    }
}
