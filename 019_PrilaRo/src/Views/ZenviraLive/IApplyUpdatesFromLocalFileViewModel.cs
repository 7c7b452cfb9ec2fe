namespace PrilaRo.Views.ZenviraLive
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using PrilaRo.Core.ZenviraLive;
    using WelroLio.UI.Models;

    /// <summary>
    /// Interface for the model used by the window to choose
    /// a local file to apply updates.
    /// </summary>
    public interface IApplyUpdatesFromLocalFileViewModel : IHidableViewReferencingModel
    {
        /// <summary>
        /// Configures the view model with lists of local files that can be uploaded.
        /// </summary>
        /// <param name="localFilePaths">The list of local files to update from.</param>
        void Configure(IList<string> localFilePaths);

        /// <summary>
        /// Gets the list of available updates produced from the local file response.
        /// </summary>
        IList<AvailableUpdate> AvailableUpdates { get; }

        /// <summary>
        /// Gets the object statuses associated with these updates.
        /// </summary>
        IList<ObjectStatuses> ObjectStatuses { get; }

        /// <summary>
        /// Gets the command to apply the selected updates.
        /// </summary>
        ICommand ApplyCommand { get; }
        
        /// <summary>
        /// Gets the command to close the window without continuing.
        /// </summary>
        ICommand CancelCommand { get; }
    }
}
