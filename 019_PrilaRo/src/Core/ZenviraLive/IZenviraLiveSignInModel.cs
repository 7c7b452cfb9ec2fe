/*
 * Declares sign-in state and actions. BeginSignIn starts sign-in with no result returned, SignIn
 * returns success as a bool, and SignOut ends the session. IsSignedInChanged and ServerListChanged
 * notify listeners.
 */
using System;
using WelroLio.Core.ColorObjects;
using WelroLio.UI.Core;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLiveSignInModel
    {
        event Action IsSignedInChanged;
        event Action ServerListChanged;

        OperationStatuses ZenviraLiveSignInStatus { get; }
        bool IsSignedIn { get; }
        bool IsSignedInOrOut { get; }

        void BeginSignIn( bool canShowSignInPrompt, bool shouldShowErrorMessages, IWindow ownerWindow = null );
        bool SignIn(bool canShowSignInPrompt, bool shouldShowErrorMessages, Credentials credentials = null,
            IWindow ownerWindow = null);
        void SignOut();
    }
}
