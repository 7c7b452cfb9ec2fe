/*
 * Controls the fan deck selection wizard, passing the type selection page view model, the models
 * and the services on to the wizard base class. It registers itself with the behavior helper's
 * DisableOnColorLoad and DisableOnBridgeSaving. It completes the wizard as soon as a palette is
 * selected while the wizard is active.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public class FanDeckSelectionWizardViewModel : WizardControllerViewModelBase<IFanDeckSelectionWizardView>, IFanDeckSelectionWizardViewModel
    {
        public FanDeckSelectionWizardViewModel(IFanDeckSelectionWizardView view, 
            IFanDeckTypeSelectionViewModel fanDeckTypeSelectionViewModel, IModelContextListModel modelContextListModel, 
            IEventAggregatorWrapper eventAggregator, ICommandHandler commandHandler, IInjectionContainer injectionContainer,
            IViewModelBehaviorHelper viewModelBehaviorHelper) : 
            base(view, fanDeckTypeSelectionViewModel, modelContextListModel, eventAggregator, commandHandler, injectionContainer)
        {
            RegisterListeners(viewModelBehaviorHelper);
        }

        private void RegisterListeners(IViewModelBehaviorHelper viewModelBehaviorHelper)
        {
            viewModelBehaviorHelper.DisableOnColorLoad(this, false);
            viewModelBehaviorHelper.DisableOnBridgeSaving(this);
        }

        protected override void OnPaletteSelected(IPalette palette)
        {
            // A palette selected while the wizard is inactive is ignored; otherwise any selection
            // completes the wizard through OnWizardDone.
            if (IsWizardActive)
            {
                OnWizardDone();
            }
        }
    }
}
