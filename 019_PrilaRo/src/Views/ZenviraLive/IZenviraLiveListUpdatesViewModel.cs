namespace PrilaRo.Views.ZenviraLive
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using PrilaRo.Core.ZenviraLive;
    using WelroLio.UI.Models;

    /// <summary>
    /// Interface for the model used by the window that shows a list
    /// of available updates to apply.
    /// </summary>
    public interface IZenviraLiveListUpdatesViewModel : IViewReferencingModel
    {
        /// <summary>
        /// Configures the model to know about the updates it should show.
        /// </summary>
        /// <param name="appliableUpdates">The updates the user can apply.</param>
        /// <param name="selectedUpdates">The updates that are selected by default.</param>
        void Configure(IList<AvailableUpdate> appliableUpdates, IList<AvailableUpdate> selectedUpdates);

        /// <summary>
        /// Gets the list of available updates.
        /// </summary>
        ObservableCollection<IAvailableUpdateItem> AvailableUpdateItems { get; }

        /// <summary>
        /// Gets a value indicating whether or not there are available update items.
        /// </summary>
        bool HasAvailableUpdateItems { get; }

        /// <summary>
        /// Gets or sets a value indicating whether or not all items should be selected.
        /// This is the bound value for the select all check box.
        /// </summary>
        bool? ShouldAllItemsBeSelected { get; set; }

        /// <summary>
        /// Gets the command to fire to hide updates for future review (i.e. - suppress them).
        /// </summary>
        ICommand HideUpdatesCommand { get; }

        /// <summary>
        /// Gets the command to fire to show previously hidden updates.
        /// </summary>
        ICommand ShowHiddenUpdatesCommand { get; }

        /// <summary>
        /// Gets the command to fire to update selected items.
        /// </summary>
        ICommand UpdateCommand { get; }

        /// <summary>
        /// Gets the command to fire to cancel the updates.
        /// </summary>
        ICommand CancelCommand { get; }
    }
}
