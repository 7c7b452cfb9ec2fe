using System.Windows.Input;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// The search box of a model context: a search filters the context's colours by name through the context's
    /// palette filter model; a reset (from here or the reset button) clears the filter, and the box follows it.
    /// </summary>
    public class SearchPanelViewModel : PaletteSelectionTrackingViewModelBase<ISearchPanelView>, ISearchPanelViewModel
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly ICommandHandler _commandHandler;
        private string _searchText;
        private ICommand _startSearchCommand;
        private ICommand _cancelSearchCommand;
        private ICommand _resetSearchCommand;

        public SearchPanelViewModel(ISearchPanelView view, IModelContextListModel modelContextListModel, IEventAggregatorWrapper eventAggregator, ICommandHandler commandHandler)
            : base(view, modelContextListModel)
        {
            _eventAggregator = eventAggregator;
            _commandHandler = commandHandler;
            eventAggregator.Subscribe<FilterAppliedInContextEventPayload>(OnFilterAppliedInContext);
            eventAggregator.Subscribe<FilterResetInContextEventPayload>(OnFilterResetInContext);
        }

        public string SearchToolTip
        {
            get { return Properties.Resources.SearchPanelViewModel_SearchToolTip; }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                NotifyPropertyChanged("SearchText");
                _commandHandler.RaiseCanExecuteChanged(StartSearchCommand);
            }
        }

        public ICommand StartSearchCommand
        {
            get { return _startSearchCommand ?? (_startSearchCommand = _commandHandler.CreateCommand(StartSearch, CanStartSearch)); }
        }

        public ICommand CancelSearchCommand
        {
            get { return _cancelSearchCommand ?? (_cancelSearchCommand = _commandHandler.CreateCommand(CancelSearch)); }
        }

        public ICommand ResetSearchCommand
        {
            get { return _resetSearchCommand ?? (_resetSearchCommand = _commandHandler.CreateCommand(ResetSearch, CanResetSearch)); }
        }

        protected override void OnPaletteSelected(WelroLio.Core.ColorObjects.IPalette palette)
        {
            _commandHandler.RaiseCanExecuteChanged(StartSearchCommand);
        }

        private bool CanStartSearch(object arg)
        {
            return _paletteSelectionModel.HasSelectedPalette && !string.IsNullOrEmpty(_searchText) && _searchText.Trim().Length > 0;
        }

        private void StartSearch(object arg)
        {
            ModelContext.PaletteFilterModel.ApplyFilter(_searchText);
            View.CompleteSearch();
        }

        /// <summary>
        /// Escape resets a search in effect; otherwise it only empties the box.
        /// </summary>
        private void CancelSearch(object arg)
        {
            if (ModelContext.PaletteFilterModel.IsFilterInEffect)
            {
                ResetSearch(arg);
            }
            else
            {
                SearchText = null;
                View.ResetSearch();
            }
        }

        private bool CanResetSearch(object arg)
        {
            return ModelContext.PaletteFilterModel.IsFilterInEffect;
        }

        private void ResetSearch(object arg)
        {
            _eventAggregator.Publish(new ResetFilterInContextEventPayload(ModelContext));
        }

        private void OnFilterAppliedInContext(FilterAppliedInContextEventPayload e)
        {
            if (e.ModelContext == ModelContext)
            {
                _commandHandler.RaiseCanExecuteChanged(ResetSearchCommand);
            }
        }

        private void OnFilterResetInContext(FilterResetInContextEventPayload e)
        {
            if (e.ModelContext == ModelContext)
            {
                _searchText = null;
                NotifyPropertyChanged("SearchText");
                View.ResetSearch();
                _commandHandler.RaiseCanExecuteChanged(ResetSearchCommand);
            }
        }
    }
}
