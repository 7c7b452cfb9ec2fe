/*
 * Code-behind for the display wizard control: its constructor only loads the markup, and the
 * wizard behavior comes from WizardControlBase.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using PrilaRo.Core.Mobile;
using PrilaRo.Properties;
using WelroLio.UI.Wizard;

namespace PrilaRo.Views
{
    /// <summary>
    /// Interaction logic for DisplayWizardControl.xaml
    /// </summary>
    public partial class DisplayWizardControl : WizardControlBase, IDisplayWizardView
    {
        public DisplayWizardControl()
        {
            InitializeComponent();
        }
    }
}
