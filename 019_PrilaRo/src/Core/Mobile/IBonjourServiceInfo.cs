using MobileCommunications;

namespace PrilaRo.Core.Mobile
{
    /// <summary>
    /// Provides information about a specific Bonjour service.
    /// </summary>
    public interface IBonjourServiceInfo
    {
        /// <summary>
        /// The Browse information for the resolved service that can be used
        /// for displaying a list of services
        /// </summary>
        IBrowseData             BrowseData { get;  }

        /// <summary>
        /// The information about the resolved service.
        /// </summary>
        IResolveData            ResolveData { get; }

        /// <summary>
        /// Whether or not the app supports session management (required for
        /// any action from PCM to be allowed).
        /// </summary>
        bool                    SupportsSessionManagement { get; }

        /// <summary>
        /// Whether or not the app supports receiving bridge CMYK values
        /// to display as mobile colors (required for Fan Deck Builder).
        /// </summary>
        bool                    SupportsReceivingBridgeCmykValues { get; }

        /// <summary>
        /// Read-only and set by the service itself, like the other Supports flags.
        /// </summary>
        bool                    SupportsDisplayCalibration { get; }

        /// <summary>
        /// device name / model of the active device.
        /// </summary>
        string                   DeviceName { get; }

        /// <summary>
        /// App name
        /// </summary>
        string                   AppName    { get; }

        /// <summary>
        /// Display profile name
        /// </summary>
        string                   DisplayProfileName { get; set; }

        /// <summary>
        /// Display profile create date

        /// </summary>
        string                  DisplayProfileCreatedDate { get; set; }

        /// <summary>
        /// Endpoint IP
        /// </summary>
        string                  HostName { get; }

        /// <summary>
        /// Endpoint port
        /// </summary>
        ushort                  Port { get; }
    }
}
