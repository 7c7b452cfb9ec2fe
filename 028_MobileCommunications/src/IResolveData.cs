using System.Collections.Generic;

namespace MobileCommunications
{
    /// <summary>
    /// Host, port and text record of a resolved service.
    /// </summary>
    public interface IResolveData
    {
        /// <summary>
        /// Network interface on which the resolution happened.
        /// </summary>
        uint InterfaceIndex { get; set; }

        /// <summary>
        /// Gets or sets the FullName.
        /// Full name of the service that was resolved.
        /// </summary>
        string FullName { get; set; }

        /// <summary>
        /// Gets or sets the HostName.
        /// Host name of the device that was resolved.
        /// </summary>
        string HostName { get; set; }

        /// <summary>
        /// The port used to talk to the device
        /// </summary>
        ushort Port { get; set; }

        /// <summary>
        /// The text record recieved while resolving.
        /// </summary>
        IDictionary<string, string> TxtRecord { get; set; }
    }
}
