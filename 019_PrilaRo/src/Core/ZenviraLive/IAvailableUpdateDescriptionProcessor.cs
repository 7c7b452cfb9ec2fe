using System;
using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Sets descriptions on each update and its children.
    /// </summary>
    public interface IAvailableUpdateDescriptionProcessor
    {
        /// <summary>
        /// used by processors to sets the description for the updates and their children
        /// </summary>
        /// <param name="updates"></param>
        void SetUpdateDescriptionsOn(IList<AvailableUpdate> updates);
        /// <summary>
        /// An asynchronous form of SetUpdateDescriptionsOn that calls the callback when it is done.
        /// </summary>
        void BeginSetUpdateDescriptionsOn(IList<AvailableUpdate> updates, Action callback);
    }
}
