#region Using Directives
#endregion

namespace AlraLio.Utility
{
    /// <summary>
    /// Interface to a class which can return the available serial ports (where COM ports are reported)
    /// </summary>
    public interface ISerialPortSystemInfo
    {
        /// <summary>
        /// Port names come back as plain strings, as reported by the system.
        /// </summary>
        string[] GetAvailableSerialPorts();
    }
}
