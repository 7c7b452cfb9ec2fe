/*
 * Code-behind for the export options window: when Space is released over the fan deck list, it
 * raises ToggledItemSelection with the selected items, and the view model toggles their selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelroLio.Core.Utility;
using WelroLio.UI.Models;
using WelroLio.UI.Views;
using WelroLio.Core.Config;

namespace PrilaRo.Views.EasyExport
{
    public partial class EasyExportOptionsWindow : ModelReferencingWindowBase, IEasyExportOptionsView
    {
        public event Action<List<PaletteWithUpdateItem>> ToggledItemSelection;


        private readonly IDelegateHelper _delegateHelper;

        public EasyExportOptionsWindow()
        {
            InitializeComponent();
            _delegateHelper = InjectionContainerHolder.GetInstance<IDelegateHelper>();
        }

        private void OnFanDeckListPreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Items that are not PaletteWithUpdateItem become null entries through the `as`
                // cast.
                var selectedFandecks = fanDeckList.SelectedItems.Cast<object>().Select(item => item as PaletteWithUpdateItem).ToList();
                _delegateHelper.Invoke(ToggledItemSelection, selectedFandecks);	
            }

            // Every key-up in the list is marked handled, not only Space.
            e.Handled = true;
        }

        private void OnFanDeckListPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Space key-down is handled so the list's own Space handling does not run; toggling
            // happens only on key-up.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }
    }
}
