namespace ATSIICore.Measurement
{
    /// <summary>
    /// Determines equipment existance
    /// </summary>
    public interface IIsConnected
    {
        /// <summary>
        /// Reports whether the equipment is connected.
        /// </summary>
        bool IsConnected();
    };
}
