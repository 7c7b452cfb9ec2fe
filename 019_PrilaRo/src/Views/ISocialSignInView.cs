using System;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// View for signing in to the social bridge.
    /// </summary>
    public interface ISocialSignInView : IModelReferencingView, IWindow
    {
        /// <summary>
        /// Raised when the entered password changes.
        /// </summary>
        event Action<string> PasswordChanged;
    }
}
