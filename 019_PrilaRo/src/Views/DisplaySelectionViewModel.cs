/*
 * Builds the first page of the display wizard. The page lists targets in groups: mobile devices
 * announced through the service listener, and the monitors of this computer. Picking a target
 * moves the wizard on at once. DisplayGroups builds the groups lazily on first read and then keeps
 * them, and the mobile group is added only if the listener was watching at that moment. Listener
 * events rebuild only the mobile group's items, through the dispatcher wrapper. Choosing a desktop
 * or mobile item hands that item, as user data, to a display info view model that is resolved
 * lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using PrilaRo.Core.Mobile;
using PrilaRo.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public class DisplaySelectionViewModel : WizardPageViewModelBase<IDisplaySelectionView>, IDisplaySelectionViewModel
    {
        private readonly IProcessUtility _processUtility;
        private readonly IUrlLauncher _urlLauncher;
        private readonly IInjectionContainer _injectionContainer;
        private readonly IBonjourServiceListener _bonjourServiceListener;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private readonly IImageCache _imageCache;
        private readonly ICommandHandler _commandHandler;
        private readonly IDisplayListModel _displayListModel;
        private const string ResourceImageRelativePath = @"Views\Resources";
        private const string BonjourDownloadUrl = @"http://support.apple.com/downloads/Bonjour_for_Windows";
        private ICommand _launchBonjourDownloadCommand;
        private IList<DisplayInfoGroup> _displayGroups;
        private DisplayInfoItem _selectedDisplay;
        private IDisplayInfoViewModel _displayInfoViewModel;

        public DisplaySelectionViewModel(IDisplaySelectionView view, IDelegateHelper delegateHelper, IProcessUtility processUtility, IUrlLauncher urlLauncher, IInjectionContainer injectionContainer, IBonjourServiceListener bonjourServiceListener, IDispatcherWrapper dispatcherWrapper, IImageCache imageCache, ICommandHandler commandHandler, IDisplayListModel displayListModel) : base(view, delegateHelper)
        {
            _processUtility = processUtility;
            _urlLauncher = urlLauncher;
            _injectionContainer = injectionContainer;
            _bonjourServiceListener = bonjourServiceListener;
            _dispatcherWrapper = dispatcherWrapper;
            _imageCache = imageCache;
            _commandHandler = commandHandler;
            _displayListModel = displayListModel;
            ConfigureWizardPage();
            RegisterListeners();
        }

        private void ConfigureWizardPage()
        {
            Title = Resources.DisplaySelectionViewModel_Name;
        }

        private void RegisterListeners()
        {
            // The handlers do their work on the item collections inside SafeDispatch calls on the
            // dispatcher wrapper, not directly on the thread that raises the event.
            _bonjourServiceListener.ServiceResolved += OnServiceResolved;
            _bonjourServiceListener.ServiceLeft += OnServiceLeft;
        }

        protected override void OnPageActivated(IWizardPage senderPage, object userData)
        {
            // The field is cleared directly rather than through the setter, so no navigation is
            // triggered. The notification lets the view drop its selection, so the same entry can
            // be chosen again after returning to this page.
            _selectedDisplay = null;
            NotifyPropertyChanged("SelectedDisplay");
        }

        private void OnServiceResolved(IBonjourServiceInfo serviceInfo)
        {
            _dispatcherWrapper.SafeDispatch(() =>
            {
                // Each item's MobileServiceInfo is compared by reference with the resolved
                // service. A service already shown is ignored, and a new one causes a full rebuild
                // of the group rather than a single insert. The placeholder's MobileServiceInfo is
                // left unset.
                if (GetMobileDisplaysGroup().Items.FirstOrDefault(x => x.MobileServiceInfo == serviceInfo) == null)
                    RefillMobileDisplays();
            });
        }

        private void AddMobileItem(DisplayInfoGroup mobileDisplays, IBonjourServiceInfo serviceInfo)
        {
            var mobileItem = new DisplayInfoItem
                                 {
                                     Name = serviceInfo.DeviceName,
                                     Description = serviceInfo.AppName,
                                     IsEnabled = true,
                                     Image = GetResourceImage("iPhoneLarge.png"),
                                     DisplayInfoItemType = DisplayInfoItemTypes.Mobile,
                                     MobileServiceInfo = serviceInfo
                                 };
            // A service missing either its device name or its app name is dropped, so it never
            // appears in the list even though the listener reports it.
            if (string.IsNullOrEmpty(mobileItem.Name) || string.IsNullOrEmpty(mobileItem.Description))
                return;
            mobileDisplays.Items.Add(mobileItem);
        }

        private ImageSource GetResourceImage(string imageFileName)
        {
            return _imageCache.GetImageFromCallingAssembly(ResourceImageRelativePath, imageFileName);
        }

        private DisplayInfoGroup GetMobileDisplaysGroup()
        {
            // First throws InvalidOperationException when DisplayGroups holds no mobile group.
            // That happens if the listener was not watching when the groups were first built, so
            // callers rely on the group being present.
            return DisplayGroups.First(x => x.DisplayInfoItemType == DisplayInfoItemTypes.Mobile);
        }

        private void OnServiceLeft(MobileCommunications.IBrowseData browseData)
        {
            // The group is rebuilt whichever service left; the browse data argument is not used to
            // find the item.
            RefillMobileDisplays();
        }

        private void RefillMobileDisplays()
        {
            _dispatcherWrapper.SafeDispatch(
                () =>
                    {
                        var mobileDisplays = GetMobileDisplaysGroup();
                        // Clearing and then refilling keeps the searching placeholder first and
                        // drops services that are no longer in ResolvedActiveServices.
                        mobileDisplays.Items.Clear();
                        FillMobileDisplays(mobileDisplays);
                    });
        }

        public bool IsBonjourWarningVisible
        {
            // GenerateDisplayGroups reads this too, to decide whether a mobile group is built at
            // all.
            get { return !_bonjourServiceListener.IsWatchingForService; }
        }

        public ICommand LaunchBonjourDownloadCommand
        {
            // The command is created on first read and then reused. Its action ignores the
            // argument and opens the fixed download address through the URL launcher.
            get { return _launchBonjourDownloadCommand ?? (_launchBonjourDownloadCommand = _commandHandler.CreateCommand(arg => _urlLauncher.LaunchUrl(BonjourDownloadUrl))); }
        }

        public IList<DisplayInfoGroup> DisplayGroups
        {
            // GenerateDisplayGroups stores its list in _displayGroups, so the list is built only
            // on the first read and later reads return that same instance. Whether a mobile group
            // exists is therefore fixed at that moment.
            get { return _displayGroups ?? GenerateDisplayGroups(); }
        }

        private IList<DisplayInfoGroup> GenerateDisplayGroups()
        {
            _displayGroups = new List<DisplayInfoGroup>();
            // When the mobile group is present it comes first, so the desktop group is always the
            // last one.
            if (!IsBonjourWarningVisible)
                _displayGroups.Add(GenerateMobileDisplays());
            _displayGroups.Add(GenerateDesktopDisplays());
            return _displayGroups;
        }

        private DisplayInfoGroup GenerateMobileDisplays()
        {
            var mobileDisplays = new DisplayInfoGroup
                                     {
                                         Name = Resources.DisplaySelectionViewModel_MobileDisplaysHeader,
                                         DisplayInfoItemType = DisplayInfoItemTypes.Mobile
                                     };
            FillMobileDisplays(mobileDisplays);
            return mobileDisplays;
        }

        private void FillMobileDisplays(DisplayInfoGroup mobileDisplays)
        {
            // The disabled searching placeholder is added before any resolved service, so it stays
            // at index zero of the group.
            CreateMobileSearchingItem(mobileDisplays);
            foreach (IBonjourServiceInfo serviceInfo in _bonjourServiceListener.ResolvedActiveServices)
                AddMobileItem(mobileDisplays, serviceInfo);
        }

        private static void CreateMobileSearchingItem(DisplayInfoGroup mobileDisplays)
        {
            var mobileItem = new DisplayInfoItem
                                 {
                                     IsEnabled = false,
                                     DisplayInfoItemType = DisplayInfoItemTypes.SearchingPlaceholder
                                 };
            mobileDisplays.Items.Add(mobileItem);
        }

        private DisplayInfoGroup GenerateDesktopDisplays()
        {
            var desktopDisplays = new DisplayInfoGroup
                                       {
                                           Name = String.Format(Resources.DisplaySelectionViewModel_DisplaysHeader, _processUtility.ComputerName), 
                                           DisplayInfoItemType = DisplayInfoItemTypes.Desktop
                                       };
            // The primary index is read once before the loop; each index is compared with it to
            // choose the primary or the secondary description.
            int primaryDisplayIndex = _displayListModel.PrimaryDisplayIndex;
            for (int displayIndex = 0; displayIndex < _displayListModel.DisplayCount; displayIndex++)
            {
                string name = _displayListModel.GetDisplayName(displayIndex, Resources.DisplaySelectionViewModel_SecondaryDisplayDescription);
                // Secondary descriptions are numbered from one: a non-primary display at index 2
                // gets the secondary format filled with 3.
                string description = displayIndex == primaryDisplayIndex
                                         ? Resources.DisplaySelectionViewModel_PrimaryDisplayDescription
                                         : string.Format(Resources.DisplaySelectionViewModel_SecondaryDisplayDescription, displayIndex + 1);
                // When the description equals the name it is emptied, so the item does not show
                // the same text twice.
                description = description == name ? "" : description;
                var displayItem = new DisplayInfoItem
                                      {
                                          Name = name,
                                          Description = description,
                                          IsEnabled = true,
                                          Image = GetResourceImage("MonitorLarge.png"),
                                          DisplayInfoItemType = DisplayInfoItemTypes.Desktop,
                                          DisplayIndex = displayIndex
                                      };
                desktopDisplays.Items.Add(displayItem);
            }
            return desktopDisplays;
        }

        public DisplayInfoItem SelectedDisplay
        {
            get { return _selectedDisplay; }
            set
            {
                _selectedDisplay = value;
                // Any non-null assignment navigates at once, while assigning null only clears the
                // selection. The setter raises no property change itself.
                if (_selectedDisplay != null)
                    GoToNextWizardPage();
            }
        }

        private IDisplayInfoViewModel DisplayInfoViewModel
        {
            // The view model is resolved from the container on first use and then reused, so every
            // navigation from this page passes the same next-page view model.
            get { return _displayInfoViewModel ?? (_displayInfoViewModel = _injectionContainer.GetInstance<IDisplayInfoViewModel>()); }
        }

        private void GoToNextWizardPage()
        {
            // Only desktop and mobile items lead to the next page, with the chosen item as user
            // data. Any other type, such as the searching placeholder, throws
            // ArgumentOutOfRangeException.
            switch (SelectedDisplay.DisplayInfoItemType)
            {
                case DisplayInfoItemTypes.Desktop:
                case DisplayInfoItemTypes.Mobile:
                    FireNextPageRequested(DisplayInfoViewModel, SelectedDisplay);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
