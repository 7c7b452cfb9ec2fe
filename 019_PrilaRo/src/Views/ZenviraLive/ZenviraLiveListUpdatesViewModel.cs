/*
 * Builds the grouped list of available updates shown in the list-updates dialog and turns the
 * user's ticks into commands that hide, unhide, apply or cancel. Configure must run before
 * AvailableUpdateItems is first read, because the lazy getter filters the stored appliable list
 * into a Zenvira master group, a Zenvira dependent group and one group per other brand, each
 * headed by a label item. Hiding or unhiding changes flags on the shared AvailableUpdate objects
 * and adjusts the ids stored in the options model. It then drops the cached list so the getter
 * rebuilds it with the earlier ticks restored. Every selection change re-evaluates the hide and
 * update commands and the tri-state select-all flag, and Update copies the chosen updates into the
 * caller's list before closing with a true dialog result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using PrilaRo.Core.Config;
using PrilaRo.Core.ZenviraLive;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.ZenviraLive
{
    public class ZenviraLiveListUpdatesViewModel : ViewReferencingModel<IZenviraLiveListUpdatesView>, IZenviraLiveListUpdatesViewModel
    {
        private readonly ICommandHandler                       _commandHandler;
        private readonly IInjectionContainer                   _injectionContainer;
        /// <summary>
        /// Keeps the tri-state select-all checkbox in step with the individual item selections, in
        /// both directions.
        /// </summary>
        private readonly ISelectAllTracker<IAvailableUpdateItem> _selectAllTracker;
        private readonly IDialogShower                         _dialogShower;
        private readonly IAppDialogShower                      _appDialogShower;
        private readonly IPcmOptionsModel                      _pcmOptionsModel;
        private readonly IStringUtility                        _stringUtility;

        /// <summary>
        /// Full set passed to Configure; hidden updates stay in it and are only filtered out while
        /// building the list, which lets ShowHiddenUpdates bring them back.
        /// </summary>
        private IList<AvailableUpdate>                _appliableUpdates;
        /// <summary>
        /// Caller-owned list that Update clears and refills with the chosen updates, so the caller
        /// reads the result from it after the dialog closes.
        /// </summary>
        private IList<AvailableUpdate>                _selectedUpdates;
        /// <summary>
        /// Cached display list; null means the next read of AvailableUpdateItems rebuilds it from
        /// _appliableUpdates.
        /// </summary>
        private ObservableCollection<IAvailableUpdateItem> _availableUpdateItems;
        
        private ICommand _hideUpdatesCommand;
        private ICommand _showHiddenUpdatesCommand;        
        private ICommand _updateCommand;
        private ICommand _cancelCommand;

        public ZenviraLiveListUpdatesViewModel(IZenviraLiveListUpdatesView       view,
                                               ICommandHandler                   commandHandler,
                                               IInjectionContainer               injectionContainer,
                                               ISelectAllTracker<IAvailableUpdateItem> selectAllTracker,
                                               IDialogShower                     dialogShower,
                                               IAppDialogShower                  appDialogShower,
                                               IPcmOptionsModel                  pcmOptionsModel,
                                               IStringUtility                    stringUtility) : base(view)
        {
            _commandHandler    = commandHandler;
            _injectionContainer     = injectionContainer;
            _selectAllTracker  = selectAllTracker;
            _dialogShower      = dialogShower;
            _appDialogShower   = appDialogShower;
            _pcmOptionsModel   = pcmOptionsModel;
            _stringUtility     = stringUtility;
        }

        /// <summary>
        /// Detaches the selection handlers from the items in the cached list;
        /// HasAvailableUpdateItems reads the field, so disposing never triggers a fresh build
        /// through the lazy getter.
        /// </summary>
        protected override void OnDispose()
        {
            if (HasAvailableUpdateItems)
            {
                foreach (var availableUpdateItem in AvailableUpdateItems)
                {
                    availableUpdateItem.SelectionChanged -= OnItemSelectionChanged;
                }
            }
        }

        /// <summary>
        /// Only stores the references, without copying or building anything; generation filters
        /// _appliableUpdates, so this must come before AvailableUpdateItems is read.
        /// </summary>
        public void Configure(IList<AvailableUpdate> appliableUpdates, IList<AvailableUpdate> selectedUpdates)
        {
            _appliableUpdates = appliableUpdates;
            _selectedUpdates  = selectedUpdates;
        }

        /// <summary>
        /// Returns the cached collection, or builds and caches it; setting the field to null
        /// elsewhere forces a rebuild on the next read.
        /// </summary>
        public ObservableCollection<IAvailableUpdateItem> AvailableUpdateItems => _availableUpdateItems ?? GenerateAvailableUpdateItems();

        /// <summary>
        /// The field is reset first because GenerateItemGroup appends to it. Zenvira updates keep
        /// their input order within the master and dependent groups, while other brands are sorted
        /// by brand text and, inside each brand, by update name; brands "B" and "A" therefore
        /// produce the "A" group first. Hidden updates are left out of every group.
        /// </summary>
        private ObservableCollection<IAvailableUpdateItem> GenerateAvailableUpdateItems()
        {
            _availableUpdateItems     = new ObservableCollection<IAvailableUpdateItem>();
            var zenviraMasters = _appliableUpdates.Where(update => update.BrandOwner.NameIsZenvira() && 
                                                                  !update.IsHiddenUpdate             && 
                                                                   update.IsMasterStandard).ToList();
            var zenviraDepends = _appliableUpdates.Where(update => update.BrandOwner.NameIsZenvira() && 
                                                                  !update.IsHiddenUpdate             && 
                                                                  !update.IsMasterStandard).ToList();


            // Only the master group is passed as mandatory, so whether its items can be unticked
            // depends on the options setting.
            GenerateItemGroup(Properties.Resources.ZenviraLiveListUpdatesViewModel_ZenviraMasterGroup, zenviraMasters, true);
            GenerateItemGroup(Properties.Resources.ZenviraLiveListUpdatesViewModel_ZenviraDependGroup, zenviraDepends);

            var thirdParties = _appliableUpdates.Where(update => !update.BrandOwner.NameIsZenvira() && 
                                                                 !update.IsHiddenUpdate).ToList();
            
            // The brand text also serves as that group's label.
            foreach (var brand in thirdParties.Select(update => update.BrandOwner).Distinct().OrderBy(x => x).ToList())
            {
                var updatesForGroup = thirdParties.Where(update => update.BrandOwner == brand).OrderBy(x => x.Name).ToList();
                GenerateItemGroup(brand, updatesForGroup);
            }

            return _availableUpdateItems;
        }

        /// <summary>
        /// An empty group adds nothing, so no label appears without items under it. Otherwise it
        /// adds one label item that cannot be unticked, followed by one item per update in the
        /// given order.
        /// </summary>
        private void GenerateItemGroup(string labelText, IList<AvailableUpdate> updates, bool areMandatory = false)
        {
            if (updates.Count < 1)
            {
                return;
            }
            
            // The label is a bare AvailableUpdate that carries only the heading text, wrapped in
            // an item the same way as a real update.
            var      groupLabelUpdate = new AvailableUpdate {Name = labelText};
            var groupLabelItem   = _injectionContainer.GetInstance<IAvailableUpdateItem, AvailableUpdate>(groupLabelUpdate);
            
            groupLabelItem.CanBeUnselectedViaProperty = false;
            groupLabelItem.IsGroupLabel               = true;
            _availableUpdateItems.Add(groupLabelItem);

            foreach (var update in updates)
            {
                var updatableItem = _injectionContainer.GetInstance<IAvailableUpdateItem, AvailableUpdate>(update);

                _availableUpdateItems.Add(updatableItem);

                // Only Live updates report selection changes back here; for any other status, the
                // unselect permission comes from the options instead.
                if (update.ObjectStatus == ObjectStatuses.Live)
                {
                    updatableItem.SelectionChanged += OnItemSelectionChanged;
                }
                else
                {
                    updatableItem.CanBeUnselectedViaProperty = _pcmOptionsModel.CanUnselectMandatoryUpdates;
                }

                // Applied after the status check, so for a master update the options setting wins
                // whatever the update's status.
                if (areMandatory)
                {
                    updatableItem.CanBeUnselectedViaProperty = _pcmOptionsModel.CanUnselectMandatoryUpdates;
                }

                // An item starts ticked if it updates an existing palette or cannot be unticked;
                // for example, with CanUnselectMandatoryUpdates false, every master item starts
                // selected and locked.
                updatableItem.IsSelected = update.IsUpdateToExistingPalette || updatableItem.CanBeUnselectedViaProperty == false;
            }
        }
        
        /// <summary>
        /// Appends one hidden-flagged label whose text is the single or multiple resource chosen by
        /// the count, then refreshes the command states; a count of zero adds nothing.
        /// </summary>
        private void CreateConsolidatedHiddenItem(int hiddenUpdateCount)
        {
            if (hiddenUpdateCount == 0)
            {
                return;
            }

            var      hiddenGroupLabelUpdate = new AvailableUpdate
                     {
                         Name           = _stringUtility.ChooseStringBasedOnCount(hiddenUpdateCount, Properties.Resources.ZenviraLiveListUpdatesViewModel_HiddenUpdate_Single, Properties.Resources.ZenviraLiveListUpdatesViewModel_HiddenUpdate_Multiple),
                         IsHiddenUpdate = true
                     };
            var hiddenGroupLabelItem   = _injectionContainer.GetInstance<IAvailableUpdateItem, AvailableUpdate>(hiddenGroupLabelUpdate);

            hiddenGroupLabelItem.CanBeUnselectedViaProperty = false;
            _availableUpdateItems.Add(hiddenGroupLabelItem);

            UpdateAfterSelectionChanged();
        }

        private void OnItemSelectionChanged(ISelectable selectableItem)
        {
            UpdateAfterSelectionChanged();
        }

        /// <summary>
        /// Both command states depend on which items are ticked, so they are re-queried here; the
        /// select-all property is raised only when the tracker reports that its value changed.
        /// </summary>
        private void UpdateAfterSelectionChanged()
        {
            _commandHandler.RaiseCanExecuteChanged(HideUpdatesCommand);
            _commandHandler.RaiseCanExecuteChanged(UpdateCommand);

            if (_selectAllTracker.SetFromItemSelections(AvailableUpdateItems))
            {
                NotifyPropertyChanged(nameof(ShouldAllItemsBeSelected));
            }
        }

        /// <summary>
        /// Reads the field directly, so it is false before the first build and never causes one.
        /// </summary>
        public bool HasAvailableUpdateItems => _availableUpdateItems != null && _availableUpdateItems.Count > 0;

        /// <summary>
        /// The getter mirrors the tracker. The setter lets the tracker apply the value across the
        /// items and raises the change only when the tracker reports one.
        /// </summary>
        public bool? ShouldAllItemsBeSelected
        {
            get => _selectAllTracker.ShouldAllItemsBeSelected;
            set
            {
                if (_selectAllTracker.SetFromValue(value, AvailableUpdateItems))
                {
                    NotifyPropertyChanged(nameof(ShouldAllItemsBeSelected));
                }
            }
        }

        // HideUpdatesCommand
        public ICommand HideUpdatesCommand => _hideUpdatesCommand ?? (_hideUpdatesCommand = _commandHandler.CreateCommand(HideUpdates, CanHideUpdates));

        /// <summary>
        /// True only when at least one ticked item may be unticked, so locked mandatory items and
        /// labels on their own never enable hiding.
        /// </summary>
        private bool CanHideUpdates(object arg)
        {
            if (!HasAvailableUpdateItems)
            {
                return false;
            }

            return AvailableUpdateItems.Count(x => x.IsSelected && x.CanBeUnselectedViaProperty) > 0;
        }

        /// <summary>
        /// Acts on ticked items that may be unticked. If any of them updates an existing palette,
        /// those are listed in a message and nothing is hidden. When reminders are on, hiding goes
        /// ahead only if the prompt returns true, and a ticked do-not-remind box turns later
        /// reminders off.
        /// </summary>
        private void HideUpdates(object arg)
        {
            var updatesToHide  = AvailableUpdateItems.Where(x => x.IsSelected && x.CanBeUnselectedViaProperty).Select(x => x.AvailableUpdate).ToList();
            var updatesToAvoid = updatesToHide.Where(x => x.IsUpdateToExistingPalette).ToList();
            if (updatesToAvoid.Count > 0)
            {
                _dialogShower.ShowMessageDialog(GetViewWindow(), Properties.Resources.AvailableUpdateChecker_NotificationTitle, string.Format(Properties.Resources.ZenviraLiveListUpdatesViewModel_CannotHideMessage, string.Join(System.Environment.NewLine, updatesToAvoid)), System.Windows.MessageBoxImage.Information);
                return;
            }

            if (_pcmOptionsModel.ShouldRemindAboutHiddenZenviraLiveUpdates)
            {
                var expected = true;
                if (_appDialogShower.ShowDoNotRemindMeDialog(Properties.Resources.AvailableUpdateChecker_NotificationTitle, Properties.Resources.ZenviraLiveListUpdatesViewModel_HideUpdatesPrompt, true, null, false, out bool doNotRemind, GetViewWindow()) != expected)
                {
                    return;
                }
               if (doNotRemind) { _pcmOptionsModel.ShouldRemindAboutHiddenZenviraLiveUpdates = false; }
            }

            foreach (var update in updatesToHide)
            {
                update.IsHiddenUpdate = true;
            }

            // Only ids not already stored are added, so the options list gets no duplicate
            // entries.
            var updateIds = updatesToHide.Where(update => !_pcmOptionsModel.HiddenZenviraLiveUpdateIds.Contains(update.ObjectId)).Select(update => update.ObjectId);
            _pcmOptionsModel.AddHiddenZenviraLiveUpdateIds(updateIds);
            
            ResetUpdateListKeepingSelection();
        }
        
        /// <summary>
        /// Captures the selected update objects, drops the cache and raises the property change.
        /// The loop then reads AvailableUpdateItems, which rebuilds the list, and re-ticks each
        /// item whose update is in the captured list. Updates that have just become hidden are
        /// absent from the rebuilt list, so they fall out of the selection.
        /// </summary>
        private void ResetUpdateListKeepingSelection()
        {
            // Remember the selected ones, then set them as selected again after the rebuilt list is generated
            List<AvailableUpdate> currentlySelectedUpdates = AvailableUpdateItems.Where(updateItem => updateItem.IsSelected).Select(updateItem => updateItem.AvailableUpdate).ToList();
            _availableUpdateItems                         = null;
            NotifyPropertyChanged(nameof(AvailableUpdateItems));
            foreach (var availableUpdateItem in AvailableUpdateItems)
            {
                availableUpdateItem.IsSelected = currentlySelectedUpdates.Contains(availableUpdateItem.AvailableUpdate);
            }
            UpdateAfterSelectionChanged();
        }

        // ShowHiddenUpdatesCommand
        public ICommand ShowHiddenUpdatesCommand => _showHiddenUpdatesCommand ?? (_showHiddenUpdatesCommand = _commandHandler.CreateCommand(ShowHiddenUpdates));

        /// <summary>
        /// Clears the hidden flag on every appliable update in memory only; the ids stored in the
        /// options stay there until Update removes the ids of the updates it applies.
        /// </summary>
        private void ShowHiddenUpdates(object arg)
        {
            foreach (var update in _appliableUpdates.Where(update => update.IsHiddenUpdate))
            {
                update.IsHiddenUpdate = false;
            }

            ResetUpdateListKeepingSelection();
        }

        // UpdateCommand
        public ICommand UpdateCommand => _updateCommand ?? (_updateCommand = _commandHandler.CreateCommand(Update, CanUpdate));

        /// <summary>
        /// Enabled as soon as any item is ticked.
        /// </summary>
        private bool CanUpdate(object arg)
        {
            if (!HasAvailableUpdateItems)
            {
                return false;
            }

            return AvailableUpdateItems.Count(x => x.IsSelected) > 0;
        }

        /// <summary>
        /// If any selected update has Deleted status, a yes/no warning must return true or nothing
        /// happens. The chosen updates' ids are then removed from the stored hidden list, and the
        /// caller's list contents are replaced before the view closes with a true result.
        /// </summary>
        private void Update(object arg)
        {
            var selectedUpdates = AvailableUpdateItems.Where(eachItem => eachItem.IsSelected).Select(eachItem => eachItem.AvailableUpdate).ToList();
            if (selectedUpdates.Where(x => x.ObjectStatus == ObjectStatuses.Deleted).ToList().Count > 0)
            {
                var expected = true;
                if (_dialogShower.ShowYesNoDialog(GetViewWindow(), Properties.Resources.AvailableUpdateChecker_NotificationTitle, Properties.Resources.ZenviraLiveListUpdatesViewModel_DeletePrompt, System.Windows.MessageBoxImage.Warning) != expected)
                {
                    return;
                }
            }

            // Remove ignored items
            var updateIds = selectedUpdates.Select(update => update.ObjectId);
            _pcmOptionsModel.RemoveHiddenZenviraLiveUpdateIds(updateIds);
            
            _selectedUpdates.Clear();
            _selectedUpdates.AddRange(selectedUpdates);
            View.DialogResult = true;
            View.Close();
        }

        // CancelCommand
        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel));

        /// <summary>
        /// Closes with a false result and leaves the caller's selected list untouched.
        /// </summary>
        private void Cancel(object arg)
        {
            View.DialogResult = false;
            View.Close();
        }
    }
}
