namespace PrilaRo.Views
{
    using PrilaRo.Core.Mobile;
    using WelroLio.UI.Core;

    /// <summary>
    /// Display info item that has reference to the mobile service info from a bonjour service,
    /// as well as a marker for selected device action.
    /// </summary>
    public class DisplayInfoItem : ListInfoItemBase
    {
        public DisplayInfoItemTypes DisplayInfoItemType { get; set; }
        public IBonjourServiceInfo MobileServiceInfo { get; set; }

        /// <summary>
        /// Position of this display in its list.
        /// </summary>
        public int DisplayIndex { get; set; }
    }
}
