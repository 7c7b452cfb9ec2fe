using System.Windows.Input;
using PrilaRo.Core.Config;
using PrilaRo.Core.Social;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    /// <summary>
    /// Signs in to the social service with a user name and password, which are remembered in the
    /// options for the automatic sign-in at the next start (signing out forgets the password).
    /// </summary>
    public class SocialSignInViewModel : ViewReferencingModel<ISocialSignInView>, ISocialSignInViewModel
    {
        private readonly ICommandHandler _commandHandler;
        private readonly ISocialUtility _socialUtility;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private string _userName;
        private string _password;
        private ICommand _signInCommand;
        private ICommand _signOutCommand;
        private ICommand _createAccountCommand;
        private ICommand _forgotPasswordCommand;

        public SocialSignInViewModel(ISocialSignInView view, ICommandHandler commandHandler, ISocialUtility socialUtility, IPcmOptionsModel pcmOptionsModel)
            : base(view)
        {
            _commandHandler = commandHandler;
            _socialUtility = socialUtility;
            _pcmOptionsModel = pcmOptionsModel;
            _userName = pcmOptionsModel.LastMyZenviraUserName;
            View.PasswordChanged += OnPasswordChanged;
        }

        private void OnPasswordChanged(string password)
        {
            _password = password;
            _commandHandler.RaiseCanExecuteChanged(SignInCommand);
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                NotifyPropertyChanged("UserName");
                _commandHandler.RaiseCanExecuteChanged(SignInCommand);
            }
        }

        public ICommand SignInCommand
        {
            get { return _signInCommand ?? (_signInCommand = _commandHandler.CreateCommand(SignIn, CanSignIn)); }
        }

        private bool CanSignIn(object arg)
        {
            return !_socialUtility.IsSignedIn && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(_password);
        }

        /// <summary>
        /// The sign-in runs on; its outcome shows in the main menu (and as an error message).
        /// </summary>
        private void SignIn(object arg)
        {
            _pcmOptionsModel.LastMyZenviraUserName = UserName;
            _pcmOptionsModel.LastMyZenviraPassword = _password;
            _pcmOptionsModel.Save();
            _socialUtility.BeginSignIn(UserName, _password);
            View.Close();
        }

        public ICommand SignOutCommand
        {
            get { return _signOutCommand ?? (_signOutCommand = _commandHandler.CreateCommand(SignOut, CanSignOut)); }
        }

        private bool CanSignOut(object arg)
        {
            return _socialUtility.IsSignedIn;
        }

        private void SignOut(object arg)
        {
            _socialUtility.SignOut();
            _pcmOptionsModel.Save();
            View.Close();
        }

        public ICommand CreateAccountCommand
        {
            get { return _createAccountCommand ?? (_createAccountCommand = _commandHandler.CreateCommand(arg => _socialUtility.LaunchCreateAccountPage())); }
        }

        public ICommand ForgotPasswordCommand
        {
            get { return _forgotPasswordCommand ?? (_forgotPasswordCommand = _commandHandler.CreateCommand(arg => _socialUtility.LaunchForgotPasswordPage())); }
        }
    }
}
