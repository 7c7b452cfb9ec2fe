using System.Windows.Input;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// Representation of the logic used and data exposed by the main menu view.
    /// </summary>
    public interface IMainMenuViewModel : IPaletteSelectionTrackingViewModelBase
    {
        /// <summary>
        /// Gets the command to quit the application.
        /// </summary>
        ICommand QuitAppCommand { get; }

        /// <summary>
        /// Gets a value indicating if the preferences can be shown.
        /// </summary>
        bool CanShowPreferences { get; }

        /// <summary>
        /// Gets the command to open the preferences.
        /// </summary>
        ICommand PreferencesCommand { get; }

        /// <summary>
        /// Gets a value indicating if the activity view is visible.
        /// </summary>
        bool IsActivityViewVisible { get; }

        /// <summary>
        /// Gets the command to show the activity view.
        /// </summary>
        ICommand ShowActivityViewCommand { get; }

        /// <summary>
        /// Gets a value indicating if the bridge split color is visible.
        /// </summary>
        bool IsBridgeSplitColorVisible { get; }
        /// <summary>
        /// Gets a value indicating if the display profile warning can be shown.
        /// </summary>
        bool CanShowDisplayProfileWarning { get; }
        /// <summary>
        /// Gets a value indicating if display gamut warnings can be shown.
        /// </summary>
        bool CanShowDisplayGamutWarnings { get; }
        /// <summary>
        /// Gets a value indicating if bridge gamut warnings can be shown.
        /// </summary>
        bool CanShowBridgeGamutWarnings { get; }

        /// <summary>
        /// Gets the command to check for ZenviraLive updates.
        /// </summary>
        ICommand CheckForZenviraLiveUpdatesCommand { get; }

        /// <summary>
        /// Gets the command to apply an update from a local file.
        /// </summary>
        ICommand ApplyUpdateFromLocalFileCommand { get; }

        /// <summary>
        /// Gets a value indicating if applying an update from a local file is visible.
        /// </summary>
        bool IsApplyUpdateFromLocalFileVisible { get; }

        /// <summary>
        /// Gets the command to apply cached response files.
        /// </summary>
        ICommand ApplyCachedResponseFilesCommand { get; }

        /// <summary>
        /// Gets the header text for the sign in/out menu item.
        /// </summary>
        string SignInOutMenuHeader { get; }

        /// <summary>
        /// Gets the command to sign in or out.
        /// </summary>
        ICommand SignInOutCommand { get; }

        /// <summary>
        /// Gets the command to create an account.
        /// </summary>
        ICommand CreateAccountCommand { get; }

        /// <summary>
        /// Gets the command to check for social downloads.
        /// </summary>
        ICommand CheckForSocialDownloadsCommand { get; }

        /// <summary>
        /// Gets the command to show help.
        /// </summary>
        ICommand HelpCommand { get; }

        /// <summary>
        /// Gets the command to check for application updates.
        /// </summary>
        ICommand CheckForUpdatesCommand { get; }

        /// <summary>
        /// Gets the command to show the about dialog.
        /// </summary>
        ICommand ShowAboutAppCommand { get; }

        /// <summary>
        /// Gets the command to launch the Zenvira website.
        /// </summary>
        ICommand LaunchZenviraWebsiteCommand { get; }
        /// <summary>
        /// Gets the command to launch the ZenviraLive website.
        /// </summary>
        ICommand LaunchZenviraLiveWebsiteCommand { get; }
        /// <summary>
        /// Gets the command to launch the MyZenvira website.
        /// </summary>
        ICommand LaunchMyZenviraWebsiteCommand { get; }
        /// <summary>
        /// Gets the command to launch the MyZenvira iTunes page.
        /// </summary>
        ICommand LaunchMyZenviraITunesWebsiteCommand { get; }
        /// <summary>
        /// Gets the command to launch the MyZenvira Play page.
        /// </summary>
        ICommand LaunchMyZenviraPlayWebsiteCommand { get; }
    }
}
