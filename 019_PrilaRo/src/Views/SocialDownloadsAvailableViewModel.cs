using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PrilaRo.Core.Social;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
    /// <summary>
    /// The one window listing the files shared with the user (all selected at first); Download
    /// starts an activity item per selected file, which downloads and imports it.
    /// </summary>
    [InjectedSingleton]
    public class SocialDownloadsAvailableViewModel : HidableViewReferencingModel<ISocialDownloadsAvailableView>, ISocialDownloadsAvailableViewModel
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IInjectionContainer _injectionContainer;
        private readonly IActivityModel _activityModel;
        private readonly ISelectAllTracker<ISocialDownloadItem> _selectAllTracker;
        private ICommand _downloadCommand;
        private ICommand _cancelCommand;

        public SocialDownloadsAvailableViewModel(ISocialDownloadsAvailableView view, IDelegateHelper delegateHelper, IAppDialogShower appDialogShower,
            IDispatcherWrapper dispatcherWrapper, IEventAggregatorWrapper eventAggregator, ICommandHandler commandHandler,
            IInjectionContainer injectionContainer, IActivityModel activityModel, ISelectAllTracker<ISocialDownloadItem> selectAllTracker)
            : base(view, delegateHelper, appDialogShower, dispatcherWrapper, eventAggregator)
        {
            _commandHandler = commandHandler;
            _injectionContainer = injectionContainer;
            _activityModel = activityModel;
            _selectAllTracker = selectAllTracker;
            Items = new ObservableCollection<ISocialDownloadItem>();
        }

        public ObservableCollection<ISocialDownloadItem> Items { get; private set; }

        /// <summary>
        /// May be called from a web-service thread; the list and window change on the main thread.
        /// </summary>
        public void ShowViewForItems(IList<ISocialFileReference> files)
        {
            _dispatcherWrapper.SafeDispatch(() =>
            {
                foreach (ISocialDownloadItem item in Items)
                {
                    item.SelectionChanged -= OnItemSelectionChanged;
                }
                Items.Clear();
                foreach (ISocialFileReference file in files)
                {
                    SocialDownloadItem item = new SocialDownloadItem(file, _delegateHelper) { IsSelected = true };
                    item.SelectionChanged += OnItemSelectionChanged;
                    Items.Add(item);
                }
                OnItemSelectionChanged(null);
                // Owned by the main window, so that signing out closes it with the main window's
                // other owned windows.
                Window mainWindow = Application.Current == null ? null : Application.Current.MainWindow;
                if (View.Owner == null && mainWindow != null && mainWindow.IsVisible)
                {
                    View.Owner = mainWindow;
                }
                IsViewVisible = true;
                View.Activate();
            });
        }

        private void OnItemSelectionChanged(ISelectable item)
        {
            _selectAllTracker.SetFromItemSelections(Items);
            NotifyPropertyChanged("ShouldAllItemsBeSelected");
            _commandHandler.RaiseCanExecuteChanged(DownloadCommand);
        }

        public bool? ShouldAllItemsBeSelected
        {
            get { return _selectAllTracker.ShouldAllItemsBeSelected; }
            set
            {
                _selectAllTracker.SetFromValue(value, Items);
                NotifyPropertyChanged("ShouldAllItemsBeSelected");
                _commandHandler.RaiseCanExecuteChanged(DownloadCommand);
            }
        }

        public ICommand DownloadCommand
        {
            get { return _downloadCommand ?? (_downloadCommand = _commandHandler.CreateCommand(Download, CanDownload)); }
        }

        private bool CanDownload(object arg)
        {
            return Items.Any(item => item.IsSelected);
        }

        private void Download(object arg)
        {
            IsViewVisible = false;
            foreach (ISocialDownloadItem item in Items.Where(item => item.IsSelected).ToList())
            {
                ISocialFileDownloadActivityItem activityItem =
                    _injectionContainer.GetInstance<ISocialFileDownloadActivityItem, ISocialFileReference>(item.FileReference);
                _activityModel.AddAndShowActivityItem(activityItem);
                activityItem.BeginDownload();
            }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel)); }
        }

        private void Cancel(object arg)
        {
            IsViewVisible = false;
        }
    }
}
