/*
 * Drives the legacy context progress dialog. BeginSetContext runs the context finder's
 * SetContextsForUserPalettes on a non-main thread. The finder's status events update the bound
 * text, and its finished event lifts the view's close guard and closes the view through the
 * dispatcher.
 */
using PrilaRo.Core.ImportExport;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
	public class LegacyContextProgressViewModel : ViewReferencingModel<ILegacyContextProgressView>, ILegacyContextProgressViewModel
	{
		private readonly ILegacyUserPaletteContextFinder _contextFinder;
		private readonly IDispatcherWrapper _dispatcherWrapper;

		public LegacyContextProgressViewModel(ILegacyContextProgressView view, ILegacyUserPaletteContextFinder contextFinder, IDispatcherWrapper dispatcherWrapper)
			: base(view)
		{
			_contextFinder = contextFinder;
			_dispatcherWrapper = dispatcherWrapper;
			_contextFinder.SettingContextFinished += OnSettingContextFinished;
			_contextFinder.SettingContextStatusMessageChanged += OnSettingContextStatusMessageChanged;
		}

		public string Instructions { get; private set; }

		public string StatusMessage { get; private set; }

		/// <summary>
		/// A null argument keeps the previous value, so either text can be updated on its own.
		/// Every call still raises change notifications for all public properties.
		/// </summary>
		public void OnSettingContextStatusMessageChanged(string instructions, string statusMessage)
		{
			if (instructions != null)
			{
				Instructions = instructions;
			}
			if (statusMessage != null)
			{
				StatusMessage = statusMessage;
			}
			NotifyAllPublicPropertiesChanged();
		}

		private void OnSettingContextFinished()
		{
			// Must be cleared before Close, or the dialog's OnClosing cancels the close.
			base.View.ShouldCancelClose = false;
			_dispatcherWrapper.SafeDispatch(base.View.Close);
		}

		public void BeginSetContext()
		{
			_dispatcherWrapper.BeginRunOnNonMainThread(_contextFinder.SetContextsForUserPalettes);
		}
	}
}
