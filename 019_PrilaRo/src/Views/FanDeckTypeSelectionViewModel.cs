/*
 * Wizard page that lists palette groups by their localized names and skips empty groups marked to
 * be hidden when empty. Assigning a non-null SelectedPaletteGroup at once asks the wizard for the
 * next page, with the chosen group as user data. That page is the fan deck list when the group
 * holds palettes directly, and a sub-group page otherwise. Both follow-on view models are resolved
 * lazily from the injection container with the shared palette selection model, then reused.
 * GetSourceOfPaletteGroups is the hook the sub-group page overrides to list a parent's sub-groups.
 */
using System.Collections.Generic;
using PrilaRo.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public class FanDeckTypeSelectionViewModel : WizardPageViewModelBase<IFanDeckTypeSelectionView>, IFanDeckTypeSelectionViewModel
    {
        private readonly IInjectionContainer _injectionContainer;
        private readonly IPaletteGroupModel _paletteGroupModel;
        private readonly IPaletteSelectionModel _paletteSelectionModel;
        private IList<IPaletteGroupItem> _paletteGroupItems;
        /// <summary>
        /// Protected so a derived page can clear the selection without running the setter's
        /// navigation.
        /// </summary>
        protected IPaletteGroupItem _selectedPaletteGroup;
        private IFanDeckListViewModel _fanDeckListViewModel;
        private IFanDeckSubgroupSelectionViewModel _fanDeckSubgroupListViewModel;

        public FanDeckTypeSelectionViewModel(IFanDeckTypeSelectionView view, IDelegateHelper delegateHelper, 
            IModelContextListModel modelContextListModel, IInjectionContainer injectionContainer, IPaletteGroupModel paletteGroupModel,
            IEventAggregatorWrapper eventAggregator) : base(view, delegateHelper)
        {
            _injectionContainer = injectionContainer;
            _paletteGroupModel = paletteGroupModel;
            var context = modelContextListModel.PrimaryContext;
            _paletteSelectionModel = context.PaletteSelectionModel;

            ConfigureWizardPage();
            RegisterListeners(eventAggregator);
        }

        private void RegisterListeners(IEventAggregatorWrapper eventAggregator)
        {
            eventAggregator.Subscribe<PaletteGroupsRegeneratedEventPayload>(OnPaletteGroupsRegenerated);
        }

        private void ConfigureWizardPage()
        {
            Title = Resources.FanDeckTypeSelectionViewModel_Name;
        }

        private void OnPaletteGroupsRegenerated(PaletteGroupsRegeneratedEventPayload e)
        {
            // Regeneration replaces the cached list and tells bindings to reread PaletteGroups.
            GeneratePaletteGroupItems();
            NotifyPropertyChanged("PaletteGroups");
        }

        protected override void OnPageActivated(IWizardPage senderPage, object userData)
        {
            // Each activation clears the selection without the setter, so returning to this page
            // shows no group selected.
            _selectedPaletteGroup = null;
            NotifyPropertyChanged("SelectedPaletteGroup");
        }

        public IList<IPaletteGroupItem> PaletteGroups
        {
            get { return _paletteGroupItems ?? GeneratePaletteGroupItems(); }
        }

        protected IList<IPaletteGroupItem> GeneratePaletteGroupItems()
        {
            // Only the top-level entries of the source are listed; their palettes and sub-groups
            // are not expanded here.
            _paletteGroupItems = new List<IPaletteGroupItem>();
            var groups = GetSourceOfPaletteGroups();
            foreach (var group in groups) 
            {
                if (group.ShouldHideGroupWhenEmpty && group.IsEmpty)
                {
                    continue;
                }
                var paletteGroupItem = new PaletteGroupItem(group) {Name = group.LocalizedName};
                _paletteGroupItems.Add(paletteGroupItem);
            }
            return _paletteGroupItems;
        }

        protected virtual IList<PaletteGroup> GetSourceOfPaletteGroups()
        {
            return _paletteGroupModel.Groups; 
        }

        public IPaletteGroupItem SelectedPaletteGroup
        {
            get { return _selectedPaletteGroup; }
            set
            {
                // Any non-null assignment navigates at once; null only clears the field.
                _selectedPaletteGroup = value;
                if (_selectedPaletteGroup != null) 
                {
                    GoToFanDeckSelectionPage();
                }
            }
        }

        private void GoToFanDeckSelectionPage()
        {
            // Groups that hold palettes lead to the fan deck list and all others to the sub-group
            // page; in both cases the chosen group is passed on as user data.
            if (SelectedPaletteGroup.PaletteGroup.ShouldGroupContainPalettes)
            {
                FireNextPageRequested(FanDeckListViewModel, SelectedPaletteGroup);
                return;
            }
            FireNextPageRequested(FanDeckSubgroupSelectionViewModel, SelectedPaletteGroup);
        }

        private IFanDeckListViewModel FanDeckListViewModel
        {
            get
            {
                // Each follow-on page is resolved once, with the shared selection model passed to
                // the container, and then reused on later navigations.
                return _fanDeckListViewModel ??
                        (_fanDeckListViewModel = _injectionContainer.GetInstance<IFanDeckListViewModel, IPaletteSelectionModel>(_paletteSelectionModel));
            }
        }

        private IFanDeckSubgroupSelectionViewModel FanDeckSubgroupSelectionViewModel
        {
            get
            {
                return _fanDeckSubgroupListViewModel ??
                     (_fanDeckSubgroupListViewModel = _injectionContainer.GetInstance<IFanDeckSubgroupSelectionViewModel, IPaletteSelectionModel>(_paletteSelectionModel));
            }
        }
    }
}
