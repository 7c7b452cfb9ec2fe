/*
 * Code-behind for the fan deck selection wizard view; it only loads its XAML.
 */
using System.Windows;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    public partial class FanDeckSelectionWizardControl : WizardControlBase, IFanDeckSelectionWizardView
    {
        public FanDeckSelectionWizardControl()
        {
            InitializeComponent();
        }
    }
}
