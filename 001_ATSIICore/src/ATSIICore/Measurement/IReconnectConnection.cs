namespace ATSIICore.Measurement
{
    /// <summary>
    /// Takes the connection name and Ethernet port, the same pair used when the connection was
    /// created.
    /// </summary>
    public interface IReconnectConnection : IIsConnected
    {
        /// <summary>
        /// Reopens the connection due to transport issues within Sic.
        /// </summary>
        /// <returns>true if the connection was successfully reopened false otherwise.</returns>
        /// <parameter>connection == the instruments name (e.g. \\.\ArcColor4) on NT.</parameter>
        /// <parameter>uiPort is the ethernet port.
        /// </parameter>
        bool Reconnect(string connection, uint uiPort);
    }
}
