namespace ATSIICore.Measurement
{
    /// <summary>
    /// Provides notification of instrument disconnects if the KA thread notices first.
    /// </summary>
    public delegate void InstrumentDisconnectDelegate();

    /// <summary>
    /// Registers a listener for instrument disconnect;
    /// </summary>
    public interface IInstrumentDisconnect
    {
        /// <summary>
        /// Listeners are added and removed by delegate instance.
        /// </summary>
        void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del);
        void RemoveInstrumentDisconnectListener(InstrumentDisconnectDelegate del);
    }
}
