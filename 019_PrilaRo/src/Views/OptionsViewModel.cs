/*
 * Exposes four display toggles that read and write straight through to two options models, and
 * registers global commands that flip them. The commands can run only while IsUIEnabled is true,
 * so a change in that state makes WPF requery CanExecute. The properties hold no state of their
 * own, so bindings are refreshed from each model's OptionsSaved event rather than from the
 * setters.
 */
using System.Windows.Input;
using PrilaRo.Core.Config;
using PrilaRo.Core.UI;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
	[InjectedSingleton]
	public class OptionsViewModel : PaletteSelectionTrackingViewModelBase<IOptionsView>, IOptionsViewModel
	{
		private readonly IOptionsModel _optionsModel;
		/// <summary>
		/// App-level options model; of the four toggles, only CanShowDisplayProfileWarning is
		/// backed by it.
		/// </summary>
		private readonly IPcmOptionsModel _appOptionsModel;

		public OptionsViewModel(IOptionsView view, IModelContextListModel modelContextListModel, IViewModelBehaviorHelper viewModelBehaviorHelper, IOptionsModel optionsModel, IPcmOptionsModel pcmAppOptionsModel, ICommandHandler commandHandler)
			: base(view, modelContextListModel)
		{
			_optionsModel = optionsModel;
			_appOptionsModel = pcmAppOptionsModel;
			RegisterListeners(viewModelBehaviorHelper, commandHandler);
		}

		private void RegisterListeners(IViewModelBehaviorHelper viewModelBehaviorHelper, ICommandHandler commandHandler)
		{
			viewModelBehaviorHelper.DisableOnColorLoad(this, disable: false);
			_optionsModel.OptionsSaved += OnOptionsSaved;
			_appOptionsModel.OptionsSaved += OnAppOptionsSaved;
			// Each toggle command inverts its property through the private setter, which writes to
			// the model. No change notification is raised here, so bindings refresh only through
			// the OptionsSaved handlers.
			commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ToggleBridgeSplitColorVisibleCommand, delegate
			{
				IsBridgeSplitColorVisible = !IsBridgeSplitColorVisible;
			}, delegate(object sender, CanExecuteRoutedEventArgs arg)
			{
				arg.CanExecute = IsUIEnabled;
			});
			commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ToggleDisplayProfileWarningsCommand, delegate
			{
				CanShowDisplayProfileWarning = !CanShowDisplayProfileWarning;
			}, delegate(object sender, CanExecuteRoutedEventArgs arg)
			{
				arg.CanExecute = IsUIEnabled;
			});
			commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ToggleDisplayGamutWarningsCommand, delegate
			{
				CanShowDisplayGamutWarnings = !CanShowDisplayGamutWarnings;
			}, delegate(object sender, CanExecuteRoutedEventArgs arg)
			{
				arg.CanExecute = IsUIEnabled;
			});
			commandHandler.RegisterGlobalCommandHandler(PcmApplicationCommands.ToggleBridgeGamutWarningsCommand, delegate
			{
				CanShowBridgeGamutWarnings = !CanShowBridgeGamutWarnings;
			}, delegate(object sender, CanExecuteRoutedEventArgs arg)
			{
				arg.CanExecute = IsUIEnabled;
			});
		}

		/// <summary>
		/// Refreshes the three properties backed by the options model. CanShowDisplayProfileWarning
		/// lives in the app options model and is refreshed by OnAppOptionsSaved instead.
		/// </summary>
		private void OnOptionsSaved()
		{
			NotifyPropertyChanged("IsBridgeSplitColorVisible");
			NotifyPropertyChanged("CanShowDisplayGamutWarnings");
			NotifyPropertyChanged("CanShowBridgeGamutWarnings");
		}

		/// <summary>
		/// The save cause is ignored; every save of the app options refreshes the one property it
		/// backs.
		/// </summary>
		private void OnAppOptionsSaved(PcmOptionSaveCause saveCause)
		{
			NotifyPropertyChanged("CanShowDisplayProfileWarning");
		}

		/// <summary>
		/// Makes WPF re-run the CanExecute delegates registered above, which read IsUIEnabled, so
		/// the toggle commands enable or disable at once.
		/// </summary>
		protected override void OnIsUIEnabledChanged()
		{
			CommandManager.InvalidateRequerySuggested();
		}

		public bool IsBridgeSplitColorVisible
		{
			get
			{
				return _optionsModel.IsBridgeSplitColorVisible;
			}
			private set
			{
				_optionsModel.IsBridgeSplitColorVisible = value;
			}
		}

		public bool CanShowDisplayProfileWarning
		{
			get
			{
				return _appOptionsModel.CanShowDisplayProfileWarning;
			}
			private set
			{
				_appOptionsModel.CanShowDisplayProfileWarning = value;
			}
		}

		public bool CanShowDisplayGamutWarnings
		{
			get
			{
				return _optionsModel.CanShowDisplayGamutWarnings;
			}
			private set
			{
				_optionsModel.CanShowDisplayGamutWarnings = value;
			}
		}

		public bool CanShowBridgeGamutWarnings
		{
			get
			{
				return _optionsModel.CanShowBridgeGamutWarnings;
			}
			private set
			{
				_optionsModel.CanShowBridgeGamutWarnings = value;
			}
		}
	}
}
