namespace PrilaRo.Views.ZenviraLive
{
    using WelroLio.UI.Core;
    using WelroLio.UI.Models;

    /// <summary>
    /// Interface implemented by views that show the 
    /// portion of the view to use to sign in to 
    /// Zenvira Live.
    /// </summary>
    public interface IZenviraLiveSignInView : IModelReferencingView, IWindow
    {
        /// <summary>
        /// Event that is raised when the password field is changed in the view.
        /// </summary>
        event System.Action<string> PasswordChanged;

        /// <summary>
        /// Method used to indicate that either (or neither) the password or 
        /// activation code text field should be focused.
        /// </summary>
        /// <param name="shouldFocusPassword">A value indicating whether or not to focus the user password field.</param>
        /// <param name="shouldFocusActivation">A value indicating whether or not to focus the activation field. This will be used only if shouldFocusPassword is false.</param>
        void FocusTextControl(bool shouldFocusPassword, bool shouldFocusActivation);
    }
}
