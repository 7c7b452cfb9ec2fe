namespace PrilaRo.Views
{
    using WelroLio.UI.Core;

    /// <summary>
    /// Display info group that uses DisplayInfoItems
    /// </summary>
    public class DisplayInfoGroup : ListInfoGroup<DisplayInfoItem>
    {
        /// <summary>
        /// Item type shared by all items in this group.
        /// </summary>
        public DisplayInfoItemTypes DisplayInfoItemType { get; set; }
    }
}
