namespace PrilaRo.Views.ZenviraLive
{
    using PrilaRo.Core.ZenviraLive;
    using WelroLio.Core.ItemObjects;
    using WelroLio.UI.Views;

    /// <summary>
    /// Interface implemented by an item wrapper around
    /// an available update to present to the user for
    /// application.
    /// </summary>
    public interface IAvailableUpdateItem : ISelectableItem<AvailableUpdate>, ISeparatableItem
    {
        /// <summary>
        /// Gets the available update wrapped by this item.
        /// </summary>
        AvailableUpdate AvailableUpdate { get; }

        /// <summary>
        /// Gets or sets a value indicating whether or not this item represents
        /// a group instead of an item.
        /// </summary>
        bool IsGroupLabel { get; set; }

        /// <summary>
        /// Gets the tooltip to show for this item.
        /// </summary>
        string Tooltip { get; }
    }
}
