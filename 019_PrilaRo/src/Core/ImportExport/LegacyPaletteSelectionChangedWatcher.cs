/*
 * Opens the legacy context progress dialog when a user-created palette is selected in the primary
 * context, until the options model records the legacy user palette scan as done. Two events feed
 * one check. Once all palettes are loaded, the primary context is tested. After that, each palette
 * selection change tests the context it names. Subscriptions are made only in the constructor.
 */
using PrilaRo.Core.Config;
using PrilaRo.Views;
using WelroLio.Core;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Core;


namespace PrilaRo.Core.ImportExport
{
    [InjectedSingleton(AutoInstantiate = true)]
    public class LegacyPaletteSelectionChangedWatcher : ILegacyPaletteSelectionChangedWatcher
    {
        private readonly IAppDialogShower _appDialogShower;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IModelContextListModel _modelContextListModel;

        #region [cTor]

        public LegacyPaletteSelectionChangedWatcher(IEventAggregatorWrapper eventAggregatorWrapper, IAppDialogShower appDialogShower, IPcmOptionsModel pcmOptionsModel, IModelContextListModel modelContextListModel)
        {
            _appDialogShower = appDialogShower;
            _pcmOptionsModel = pcmOptionsModel;
            _modelContextListModel = modelContextListModel;
            eventAggregatorWrapper.Subscribe<AllPalettesLoadedEventPayload>(OnAllPalettesLoaded);
            eventAggregatorWrapper.Subscribe<PaletteSelectionChangedInContextEventPayload>(OnPaletteSelectionChanged);
        }

        #endregion

        #region Private Methods

        private void OnAllPalettesLoaded(AllPalettesLoadedEventPayload e)
        {
            BeginSetContext(_modelContextListModel.PrimaryContext);
        }

        private void OnPaletteSelectionChanged(PaletteSelectionChangedInContextEventPayload e)
        {
            BeginSetContext(e.ModelContext);
        }

        private void BeginSetContext(IModelContext modelContext)
        {
            // Once the scan is recorded as completed, this returns at once and the dialog is not
            // shown again.
            if (_pcmOptionsModel.LegacyUserPaletteScanCompleted)
            {
                return;
            }

            // HasSelectedPalette is tested first, so SelectedPalette is never read when nothing is
            // selected; non-primary contexts are ignored.
            if (!modelContext.HasSelectedPalette || !modelContext.SelectedPalette.IsUserCreatedUserPalette || !modelContext.IsPrimary)
            {
                return;
            }

            _appDialogShower.CreateAndShowDialogFor<ILegacyContextProgressViewModel>(x => x.BeginSetContext());
        }

        #endregion
    }
}
