/*
 * Preferences window that forwards double-clicks on its tolerance list as the
 * ToleranceListDoubleClicked event and lets callers switch to its export tab.
 */
using System;
using System.Windows.Input;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
	public partial class PreferencesDialog : ModelReferencingWindowBase, IPreferencesView
	{
		private readonly IDelegateHelper _delegateHelper;

		public event Action ToleranceListDoubleClicked;

		public PreferencesDialog()
		{
			InitializeComponent();
			_delegateHelper = InjectionContainerHolder.GetInstance<IDelegateHelper>();
		}

		private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Raised through the delegate helper taken from the injection container instead of
			// invoking the event directly.
			_delegateHelper.Invoke(this.ToleranceListDoubleClicked);
		}

		public void SelectExportTab()
		{
			exportTab.IsSelected = true;
		}
	}
}
