using System;
using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Holds the list of available updates and raises AvailableUpdatesListChanged when it changes.
    /// </summary>
    public interface IAvailableUpdateListModel
    {
        event Action AvailableUpdatesListChanged;

        IList<AvailableUpdate> AvailableUpdates { get; }
        bool HasAvailableUpdatesToExistingPalettes { get; }

        /// <summary>
        /// Works on one update only.
        /// </summary>
        void ResetExistingPaletteStateOfUpdate( AvailableUpdate availableUpdate );

        /// <summary>
        /// Each Filter method takes a list and returns a list, so the held AvailableUpdates is left
        /// as it is.
        /// </summary>
        IList<AvailableUpdate> FilterVisibleAvailableUpdates( IList<AvailableUpdate> updates );
        IList<AvailableUpdate> FilterUpdatesToExistingPalettes( IList<AvailableUpdate> updates );
        IList<AvailableUpdate> FilterNewUpdates( IList<AvailableUpdate> updates );
        IList<AvailableUpdate> FilterAppliableUpdates( IList<AvailableUpdate> updates );
        IList<AvailableUpdate> FilterAppliableNonNewUpdates( IList<AvailableUpdate> updates );
        /// <summary>
        /// Replaces the whole list, unlike RemoveAvailableUpdates, which takes out only the given
        /// items.
        /// </summary>
        void ReplaceAvailableUpdates( IList<AvailableUpdate> newValues );
        
        /// <summary>
        /// Remove the supplied objects from AvailableUpdates
        /// </summary>
        /// <param name="values"></param>
        void RemoveAvailableUpdates( IList<AvailableUpdate> values);
        void ResetAvailableUpdates();
        /// <summary>
        /// Finds an update by its object id string.
        /// </summary>
        AvailableUpdate FindUpdateById(string objectId);

        /// <summary>
        /// used by ZenviraLiveUpdateProcessor: updates the unsolicited check IDs so that
        /// we can remember which ones we've asked the user to update ( they can continue
        /// using Color Manager without applying the update )
        /// </summary>
        /// <param name="updates"></param>
        void RememberKnownUpdates(IList<AvailableUpdate> updates);

        /// <summary>
        /// used by ZenviraLiveUpdateProcessor: returns true if we have asked them about this object version.
        /// </summary>
        /// <param name="update"></param>
        /// <returns></returns>
        bool IsKnownUpdate(AvailableUpdate update);
    }
}
