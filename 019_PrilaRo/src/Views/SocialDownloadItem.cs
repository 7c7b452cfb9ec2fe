using PrilaRo.Core.Social;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;

namespace PrilaRo.Views
{
    /// <summary>
    /// A file shared with the user, listed for download.
    /// </summary>
    public class SocialDownloadItem : SelectableItem<ISocialFileReference>, ISocialDownloadItem
    {
        public SocialDownloadItem(ISocialFileReference fileReference, IDelegateHelper delegateHelper) : base(fileReference, delegateHelper)
        {
            Name = fileReference.Name;
            CanBeUnselectedViaProperty = true;
        }

        public string FileName
        {
            get { return DataItem.Name; }
        }

        public string UserName
        {
            get { return DataItem.FromCustomerName; }
        }

        public ISocialFileReference FileReference
        {
            get { return DataItem; }
        }
    }
}
