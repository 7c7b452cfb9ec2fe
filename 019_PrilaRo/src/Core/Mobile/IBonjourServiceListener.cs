using MobileCommunications;
using System;
using System.Collections.Generic;

namespace PrilaRo.Core.Mobile
{
    /// <summary>
    /// Finds services on the local network by name. ResolvedActiveServices holds only services that
    /// are resolved and not yet gone.
    /// </summary>
    public interface IBonjourServiceListener
    {
        /// <summary>
        /// Tells the listener to start watching for a service with a specific name.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns>true if  watch succeeded</returns>
        bool                        StartWatchingForService             ( string serviceName );

        /// <summary>
        /// Indicates whether the listener is actively watching for services.
        /// </summary>
        bool                        IsWatchingForService                { get; }

        /// <summary>
        /// The services that the listener has resolved and are currently active.
        /// </summary>
        IList<IBonjourServiceInfo>  ResolvedActiveServices              { get; }

        /// <summary>
        /// Raised when a service leaves (is removed).
        /// </summary>
        event Action<IBrowseData>   ServiceLeft;

        /// <summary>
        /// Raised when a service is resolved.
        /// </summary>
        event Action<IBonjourServiceInfo>   ServiceResolved;
    }
}
