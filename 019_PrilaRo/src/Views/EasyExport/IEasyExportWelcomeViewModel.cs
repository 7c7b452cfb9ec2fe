namespace PrilaRo.Views.EasyExport
{
    using System.Windows.Input;
    using WelroLio.UI.Models;

    /// <summary>
    /// Interface implemented by the view model that can show the
    /// "welcome" dialog for users using the Easy Export version of
    /// the application.
    /// </summary>
    public interface IEasyExportWelcomeViewModel : IViewReferencingModel
    {
        /// <summary>
        /// Gets a command that will be fired when the view is activated.
        /// This is called every time the view is activated (ex. - when
        /// it is shown or brought back into focus).
        /// </summary>
        ICommand ActivateCommand { get; }

        /// <summary>
        /// Gets a command that will be fired when the user clicks a button to close the dialog.
        /// </summary>
        ICommand CloseCommand { get; }

        /// <summary>
        /// Gets a value indicating whether or not the Next
        /// button should be shown. When shown, this
        /// button will be shown in the place of the close
        /// button.
        /// </summary>
        bool IsNextVisible { get; }

        /// <summary>
        /// Gets a command that will be fired when the user
        /// clicks the Next button to progress to the second
        /// page.
        /// </summary>
        ICommand NextCommand { get; }

        /// <summary>
        /// Gets a value indicating whether or not this message
        /// should be shown when the application starts.
        /// </summary>
        bool DontShowAtStartup { get; }

        /// <summary>
        /// Gets a value indicating whether or not this window should be
        /// shown to show the activation stage of the wizard. This is
        /// shown when the application is not currently activated.
        /// </summary>
        bool IsActivationVisible { get; }

        /// <summary>
        /// Gets the string to used in the welcome header text.
        /// </summary>
        string WelcomeHeaderText { get; }

        /// <summary>
        /// Gets a value indicating whether the user can stay in trial
        /// mode to play around with the solution instead of being required to
        /// activate with a serial number.
        /// </summary>
        bool IsTrialModeAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether or not the button to click to
        /// continue in trial mode should be enabled.
        /// </summary>
        bool IsTrialButtonEnabled { get; }

        /// <summary>
        /// Gets the string to use for the trial mode text.
        /// </summary>
        string TrialModeText { get; }

        /// <summary>
        /// Gets the string to use to show that the user can continue
        /// in the trial mode of the application.
        /// </summary>
        string ContinueTrialText { get; }

        /// <summary>
        /// Gets the value representing the command to fire when the user
        /// wants to continue to use the application in trial mode.
        /// </summary>
        ICommand ContinueTrialCommand { get; }

        /// <summary>
        /// Gets the string to use for the close button text.
        /// </summary>
        string CloseButtonText { get; }

        /// <summary>
        /// Gets a value indicating whether to show the UI elements
        /// for the user to deactivate a previous activation.
        /// </summary>
        bool IsDeactivationVisible { get; }

        /// <summary>
        /// Gets the command to fire to deactivate a previous installation.
        /// </summary>
        ICommand DeactivateCommand { get; }

        /// <summary>
        /// Gets a value indicating whether or not to show the UI showing that
        /// the attempt to deactivate the application has failed.
        /// </summary>
        bool IsDeactivationFailedVisible { get; }
    }
}
