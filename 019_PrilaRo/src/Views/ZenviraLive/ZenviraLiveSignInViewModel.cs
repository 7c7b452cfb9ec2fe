using System.Windows;
using System.Windows.Input;
using PrilaRo.Core.Config;
using PrilaRo.Properties;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.ZenviraLive
{
    /// <summary>
    /// The ZenviraLIVE sign-in dialog: user name, password and, when the service asked for it, the
    /// activation key. Signing in writes them to the options and closes the dialog with true; the
    /// sign-in model then tries them (and saves the options only when the service accepts them).
    /// </summary>
    public class ZenviraLiveSignInViewModel : ViewReferencingModel<IZenviraLiveSignInView>, IZenviraLiveSignInViewModel
    {
        private readonly ICommandHandler _commandHandler;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private string _userName;
        private string _password;
        private string _activationKey;
        private ICommand _signInCommand;
        private ICommand _cancelCommand;

        public ZenviraLiveSignInViewModel(IZenviraLiveSignInView view, ICommandHandler commandHandler, IPcmOptionsModel pcmOptionsModel)
            : base(view)
        {
            _commandHandler = commandHandler;
            _pcmOptionsModel = pcmOptionsModel;
            _userName = pcmOptionsModel.ZenviraLiveUserName;
            View.PasswordChanged += password => Password = password;
        }

        public void Configure(IWindow ownerWindow, bool needToShowActivation)
        {
            if (ownerWindow != null)
            {
                View.Owner = (Window)ownerWindow;
            }
            IsActivationVisible = needToShowActivation;
            _activationKey = _pcmOptionsModel.ZenviraLiveActivationKey;
            NotifyAllPublicPropertiesChanged();
            View.FocusTextControl(!needToShowActivation && !string.IsNullOrEmpty(UserName), needToShowActivation);
        }

        public bool IsActivationVisible { get; private set; }

        public string Instructions
        {
            get { return IsActivationVisible ? Resources.ZenviraLiveSignInViewModel_NeedsActivation : Resources.ZenviraLiveSignInViewModel_ProvideCredentials; }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                _commandHandler.RaiseCanExecuteChanged(SignInCommand);
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                _commandHandler.RaiseCanExecuteChanged(SignInCommand);
            }
        }

        public string ActivationKey
        {
            get { return _activationKey; }
            set
            {
                _activationKey = value;
                _commandHandler.RaiseCanExecuteChanged(SignInCommand);
            }
        }

        public ICommand SignInCommand
        {
            get { return _signInCommand ?? (_signInCommand = _commandHandler.CreateCommand(SignIn, CanSignIn)); }
        }

        private bool CanSignIn(object arg)
        {
            return !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password)
                && (!IsActivationVisible || !string.IsNullOrEmpty(ActivationKey));
        }

        private void SignIn(object arg)
        {
            _pcmOptionsModel.ZenviraLiveUserName = UserName;
            _pcmOptionsModel.ZenviraLivePassword = Password;
            if (IsActivationVisible)
            {
                _pcmOptionsModel.ZenviraLiveActivationKey = ActivationKey;
            }
            View.DialogResult = true;
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(arg => View.DialogResult = false)); }
        }
    }
}
