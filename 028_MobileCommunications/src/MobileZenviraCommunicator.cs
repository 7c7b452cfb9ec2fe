namespace MobileCommunications
{
    /// <summary>
    /// Convenient static wrapper to talk to a mobile zenvira service
    /// </summary>
    public static class MobileZenviraCommunicator
    {
        /// <summary>
        /// Creates a new Service Session
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static IMobileZenviraServiceSession CreateMobileSession(string hostname, ushort port)
        {
            // The session is created closed. Open must be called before any request is made.
            return new MobileZenviraServiceSession(hostname, port);
        }
    }
}
