/*
 * Reuses the type selection page to list the sub-groups of a parent group chosen on an earlier
 * page. The parent arrives as activation user data. The overridden GetSourceOfPaletteGroups makes
 * the base list generation read that parent's Groups. Picking an entry follows the base
 * navigation, to the fan deck list or to another sub-group page.
 */
using System.Collections.Generic;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.ItemObjects;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public class FanDeckSubgroupSelectionViewModel : FanDeckTypeSelectionViewModel, IFanDeckSubgroupSelectionViewModel
    {
        private IPaletteGroupItem _parentGroup;

        public FanDeckSubgroupSelectionViewModel(IFanDeckTypeSelectionView view, IDelegateHelper delegateHelper,
            IModelContextListModel modelContextListModel,
            IInjectionContainer injectionContainer, IPaletteGroupModel paletteGroupModel, 
            IEventAggregatorWrapper eventAggregator) :
            base(view, delegateHelper, modelContextListModel, injectionContainer, paletteGroupModel, eventAggregator)
        {
        }

        protected override void OnPageActivated(IWizardPage senderPage, object userData)
        {
            // Null userData keeps the previously stored parent group and its list, for example when
            // the page is re-activated. Activating it before any parent group was passed in throws.
            if (userData != null)
            {
                _parentGroup = (IPaletteGroupItem)userData;
                GeneratePaletteGroupItems();
                NotifyPropertyChanged("PaletteGroups");
            }
            Title = _parentGroup.Name;
            // The field is cleared directly, without the setter, so activating the page never
            // triggers navigation, and the notification clears the view's selection.
            _selectedPaletteGroup = null;
            NotifyPropertyChanged("SelectedPaletteGroup");
        }

        protected override IList<PaletteGroup> GetSourceOfPaletteGroups()
        {
            // Requires _parentGroup to be set; the base GeneratePaletteGroupItems calls this
            // method.
            return _parentGroup.PaletteGroup.Groups;
        }
    }
}
