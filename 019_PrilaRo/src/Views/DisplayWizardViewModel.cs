/*
 * Wizard controller view model whose first page is the display selection view model. It hands
 * every dependency straight to WizardControllerViewModelBase and adds no logic of its own.
 */
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public class DisplayWizardViewModel : WizardControllerViewModelBase<IDisplayWizardView>, IDisplayWizardViewModel
    {
        public DisplayWizardViewModel(IDisplayWizardView wizardControlView, IDisplaySelectionViewModel firstPageViewModel, IModelContextListModel modelContextListModel, IEventAggregatorWrapper eventAggregator, ICommandHandler commandHandler, IInjectionContainer injectionContainer) : base(wizardControlView, firstPageViewModel, modelContextListModel, eventAggregator, commandHandler, injectionContainer)
        {
        }
    }
}
