/*
 * Builds a two-level menu of palette groups and palette items from the palette group model, and
 * keeps its highlighted item matched to the primary context's palette selection model in both
 * directions. Clicking an item writes its palette to the model, and a selection the model reports
 * is mapped back onto the matching item. The list is built the first time PaletteGroups is read
 * and rebuilt on each PaletteGroupsRegenerated event, with item handlers moved to the new items.
 * The previous and next fan deck commands are registered as global handlers and are enabled only
 * while the UI is enabled and the model allows stepping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PrilaRo.Core.UI;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    public class FanDeckMenuViewModel : ModelContextBasedViewModel<IFanDeckMenuView>, IFanDeckMenuViewModel
    {
        private readonly ICommandHandler         _commandHandler;
        private readonly IPaletteGroupModel      _paletteGroupModel;
        private readonly IDelegateHelper         _delegateHelper;
        private readonly IPaletteSelectionModel  _paletteSelectionModel;

        private IList<IPaletteGroupItem>         _paletteGroupItems;
        private IPaletteItem                     _selectedPaletteItem;
        private ICommand                         _goToPreviousFanDeckCommand;
        private ICommand                         _goToNextFanDeckCommand;
        
        public FanDeckMenuViewModel(IFanDeckMenuView view, IModelContextListModel modelContextListModel, 
            IViewModelBehaviorHelper viewModelBehaviorHelper, ICommandHandler commandHandler, IPaletteGroupModel paletteGroupModel, 
            IEventAggregatorWrapper eventAggregator, IDelegateHelper delegateHelper) : base(view, modelContextListModel)
        {
            _commandHandler = commandHandler;
            _paletteGroupModel = paletteGroupModel;
            _delegateHelper = delegateHelper;
            _paletteSelectionModel = modelContextListModel.PrimaryContext.PaletteSelectionModel;

            RegisterListeners(viewModelBehaviorHelper, eventAggregator);
        }

        private void RegisterListeners(IViewModelBehaviorHelper viewModelBehaviorHelper,
            IEventAggregatorWrapper eventAggregator)
        {
            viewModelBehaviorHelper.DisableOnColorLoad(this, false);
            viewModelBehaviorHelper.DisableOnBridgeSaving(this);
            // Reading the command properties here creates both commands, so the global application
            // commands are bound to the same instances the public properties return.
            _commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.GoToPreviousFanDeckCommand, GoToPreviousFanDeckCommand);
            _commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.GoToNextFanDeckCommand, GoToNextFanDeckCommand);

            eventAggregator.Subscribe<PaletteGroupsRegeneratedEventPayload>(OnPaletteGroupsRegenerated);
            _paletteSelectionModel.PaletteSelected += OnPaletteSelected;
        }

        protected override void OnDispose()
        {
            UnsubscribePaletteItemSelectionChanged();
            base.OnDispose();
        }

        private void OnPaletteSelected(IPalette palette)
        {
            // Flattens every group's items and takes the first item whose Palette equals the
            // reported palette, or null when none does; reading PaletteGroups builds the list
            // first if it does not exist yet.
            var paletteItem =
                PaletteGroups.
                SelectMany(paletteGroupItem => paletteGroupItem.Items, (paletteGroupItem, eachPaletteItem) => new { paletteGroupItem, eachPaletteItem }).
                Where(c => c.eachPaletteItem.Palette == palette).Select(c => c.eachPaletteItem).
                FirstOrDefault();

            // A null result still goes through SelectPaletteItem, which unselects the previously
            // highlighted item without writing to the selection model.
            SelectPaletteItem(paletteItem);
        }

        protected override void OnIsUIEnabledChanged()
        {
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged()
        {
            _commandHandler.RaiseCanExecuteChanged(GoToPreviousFanDeckCommand);
            _commandHandler.RaiseCanExecuteChanged(GoToNextFanDeckCommand);
        }
        
        public IList<IPaletteGroupItem> PaletteGroups
        {
            // The list is cached after the first build; only GeneratePaletteGroupItems replaces
            // it.
            get { return _paletteGroupItems ?? GeneratePaletteGroupItems(); }
        }

        private IList<IPaletteGroupItem> GeneratePaletteGroupItems()
        {
            // Handlers are detached from the old items before the list is replaced, so discarded
            // items stop calling back into this view model.
            UnsubscribePaletteItemSelectionChanged();
            _paletteGroupItems = new List<IPaletteGroupItem>();
            // A group is skipped only when it is marked to hide when empty and is empty.
            foreach (var group in _paletteGroupModel.Groups.Where(group => !group.ShouldHideGroupWhenEmpty || !group.IsEmpty))
            {
                var paletteGroupItem = new PaletteGroupItem(group) { Name = group.LocalizedName };
                _paletteGroupItems.Add(paletteGroupItem);
                if (group.ShouldGroupContainPalettes)
                {
                    // add palette item to group
                    CreatePaletteItems(paletteGroupItem, group);
                    continue;
                }
                // A group of sub-groups gets one flat list: sub-group A with palettes p1 and p2
                // and sub-group B with p3 give the items A, p1, p2, B, p3, where A and B are
                // header items.
                foreach (var subGroup in group.Groups)
                {
                    // create fake palette item for sub group
                    var paletteItem = new PaletteItem(null, _delegateHelper) { Name = subGroup.FullLocalizedName};
                    paletteGroupItem.Items.Add(paletteItem);
                    CreatePaletteItems(paletteGroupItem, subGroup);
                }
            }
            return _paletteGroupItems;
        }

        private void UnsubscribePaletteItemSelectionChanged()
        {
            if (_paletteGroupItems == null)
            {
                return;
            }
            foreach (var group in _paletteGroupItems)
            {
                foreach (var paletteItem in group.Items)
                {
                    paletteItem.SelectionChanged -= OnPaletteItemSelectionChanged;
                }
            }
        }

        private void CreatePaletteItems(PaletteGroupItem paletteGroupItem, PaletteGroup paletteGroup)
        {
            foreach (var palette in paletteGroup.Palettes)
            {
                var paletteItem = new PaletteItem(palette, _delegateHelper) { CanBeUnselectedViaProperty = true};
                // The item for the palette already selected in the model starts highlighted and
                // becomes the tracked item, so a rebuilt list still shows the current choice.
                if (_paletteSelectionModel.SelectedPalette == palette)
                {
                    paletteItem.IsSelected = true;
                    _selectedPaletteItem = paletteItem;
                }
                paletteItem.SelectionChanged += OnPaletteItemSelectionChanged;
                paletteGroupItem.Items.Add(paletteItem);
            }
        }

        private void OnPaletteItemSelectionChanged(ISelectable selectableItem)
        {
            // Unselect notifications are ignored, because SelectPaletteItem unselects the previous
            // item itself.
            if (!selectableItem.IsSelected)
            {
                return;
            }
            var paletteItem = (IPaletteItem) selectableItem;
            SelectPaletteItem(paletteItem);
        }

        private void SelectPaletteItem(IPaletteItem paletteItem)
        {
            // The field is set before IsSelected, so a re-entrant call for the same item finds it
            // already current and skips this block.
            if (_selectedPaletteItem != paletteItem)
            {
                if (_selectedPaletteItem != null)
                {
                    _selectedPaletteItem.Unselect();
                }
                _selectedPaletteItem = paletteItem;
                if ((_selectedPaletteItem != null) && (!_selectedPaletteItem.IsSelected))
                {
                    _selectedPaletteItem.IsSelected = true;
                }
            }
            // The model is written even when the item is unchanged, but never for null, which
            // leaves the model's selection as it was.
            if (paletteItem != null)
            {
                _paletteSelectionModel.SelectedPalette = paletteItem.Palette;
            }
        }

        private void OnPaletteGroupsRegenerated(PaletteGroupsRegeneratedEventPayload e)
        {
            GeneratePaletteGroupItems();
            // Rebuilding creates new item objects, so bindings are told to reread PaletteGroups,
            // and the command states are checked again against the regenerated groups.
            NotifyPropertyChanged("PaletteGroups");
            RaiseCanExecuteChanged();
        }

        public ICommand GoToPreviousFanDeckCommand
        {
            get { return _goToPreviousFanDeckCommand ?? 
                (_goToPreviousFanDeckCommand = _commandHandler.CreateCommand(GoToPreviousFanDeck, CanGoToNextOrPrevious)); }
        }

        private bool CanGoToNextOrPrevious(object arg)
        {
            // Both commands share this check. OnIsUIEnabledChanged and OnPaletteGroupsRegenerated
            // raise CanExecuteChanged so that it is evaluated again.
            return IsUIEnabled && (_paletteGroupModel.CanGoToNextOrPrevious);
        }

        private void GoToPreviousFanDeck(object arg)
        {
            // When the model returns null, the selection stays as it is. Only the model is written
            // here, and the menu highlight is left to OnPaletteSelected.
            var paletteToSelect = _paletteGroupModel.GetPaletteBefore(_paletteSelectionModel.SelectedPalette);
            if (paletteToSelect == null)
            {
                return;
            }
            _paletteSelectionModel.SelectedPalette = paletteToSelect;
        }

        public ICommand GoToNextFanDeckCommand
        {
            get { return _goToNextFanDeckCommand ?? 
                    (_goToNextFanDeckCommand = _commandHandler.CreateCommand(GoToNextFanDeck, CanGoToNextOrPrevious)); }
        }

        private void GoToNextFanDeck(object arg)
        {
            // Mirrors GoToPreviousFanDeck, asking for the palette after the current one.
            var paletteToSelect = _paletteGroupModel.GetPaletteAfter(_paletteSelectionModel.SelectedPalette);
            if (paletteToSelect == null)
            {
                return;
            }
            _paletteSelectionModel.SelectedPalette = paletteToSelect;
        }
    }
}
