namespace MobileCommunications
{
    /// <summary>
    /// Browses for one service type and resolves the services it finds on request.
    /// </summary>
    public interface IBonjourCommunicator
    {
        /// <summary>
        /// Starts watching for a service
        /// </summary>
        /// <returns></returns>
        bool StartWatchingForService();

        /// <summary>
        /// Stops watching for a service
        /// </summary>
        void StopWatchingForService();

        /// <summary>
        /// Start resolving an item
        /// </summary>
        /// <param name="data"></param>
        void StartResolve(IBrowseData data);
    }
}
