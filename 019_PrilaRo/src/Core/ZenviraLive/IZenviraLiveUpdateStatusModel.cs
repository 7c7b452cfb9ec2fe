/*
 * Declares progress state for update views, with StatusChanged announcing changes.
 */
using System;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLiveUpdateStatusModel
    {
        event Action StatusChanged;

        string      Instructions { get; }
        string      StatusMessage { get; }
        double      ProgressPercentage { get; }
        bool        IsProgressIndeterminate { get; }
        bool        CanCloseProgressView { get; }

        /// <summary>
        /// Omitted arguments arrive as null strings, a percentage of -1 and a null close flag.
        /// </summary>
        void        UpdateProgress( string instructions = null, string statusMessage = null, 
            double progressPercentage = -1,
            bool? canCloseProgressView = null );
    }
}
