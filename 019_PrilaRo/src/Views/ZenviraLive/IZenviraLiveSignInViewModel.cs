namespace PrilaRo.Views.ZenviraLive
{
    using System.Windows.Input;
    using WelroLio.UI.Core;
    using WelroLio.UI.Models;

    /// <summary>
    /// Declares the model that handles the activities around the
    /// usage of the sign in view for Zenvira Live.
    /// </summary>
    public interface IZenviraLiveSignInViewModel : IViewReferencingModel
    {
        /// <summary>
        /// Configures the view model with the view that will be shown.
        /// </summary>
        /// <param name="ownerWindow">The window which owns this window.</param>
        /// <param name="needToShowActivation">A value indicating whether or not the activation bits need to be shown.</param>
        void Configure(IWindow ownerWindow, bool needToShowActivation);

        /// <summary>
        /// Gets or sets the text associated with the user name text input.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Gets or sets the text associated with the password text input.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets the command to fire to cancel the sign in operation.
        /// </summary>
        ICommand CancelCommand { get; }

        /// <summary>
        /// Gets the command to fire to sign in.
        /// </summary>
        ICommand SignInCommand { get; }
    }
}
