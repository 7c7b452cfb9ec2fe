/*
 * Progress window that refuses to close until ShouldCancelClose is cleared, and starts its wait
 * animation once it has loaded.
 */
using System.ComponentModel;
using System.Windows;
using WelroLio.UI.Views;

namespace PrilaRo.Views
{
	public partial class LegacyContextProgressDialog : ModelReferencingWindowBase, ILegacyContextProgressView
	{
		public bool ShouldCancelClose { get; set; }

		public LegacyContextProgressDialog()
		{
			InitializeComponent();
			ShouldCancelClose = true;
			Loaded += delegate
			{
				WaitControl.IsAnimationActive = true;
			};
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// Set after the base call, so this flag overrides whatever Closing handlers decided.
			e.Cancel = ShouldCancelClose;
		}
	}
}
