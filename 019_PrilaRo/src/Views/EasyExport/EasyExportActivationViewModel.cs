using System;
using System.Windows;
using System.Windows.Input;
using PrilaRo.Properties;
using WelroLio.Core.Config;
using WelroLio.Core.Web;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// Activation step of the export wizard: the entered license key goes to the activation model,
    /// whose answer either ends the step (activated) or is shown as an error so the user can try
    /// again or go back.
    /// </summary>
    public class EasyExportActivationViewModel : ViewReferencingModel<IEasyExportActivationView>, IEasyExportActivationViewModel
    {
        private readonly IActivationModel _activationModel;
        private readonly ICommandHandler _commandHandler;
        private readonly IAppDialogShower _appDialogShower;
        private readonly IDispatcherWrapper _dispatcherWrapper;
        private readonly IEasyExportContextModel _easyExportContextModel;
        private readonly IUrlLauncher _urlLauncher;
        private readonly IAppLevelModel _appLevelModel;
        private ICommand _activateCommand;
        private ICommand _backCommand;
        private ICommand _registrationLinkCommand;
        private string _licenseKey;
        private bool _isActivating;
        /// <summary>
        /// The answer of the last refused activation; null before the first answer and while
        /// activating.
        /// </summary>
        private ActivationResults? _refusal;

        public EasyExportActivationViewModel(IEasyExportActivationView view,
            IActivationModel activationModel,
            ICommandHandler commandHandler,
            IAppDialogShower appDialogShower,
            IDispatcherWrapper dispatcherWrapper,
            IEasyExportContextModel easyExportContextModel,
            IUrlLauncher urlLauncher,
            IAppLevelModel appLevelModel)
            : base(view)
        {
            _activationModel = activationModel;
            _commandHandler = commandHandler;
            _appDialogShower = appDialogShower;
            _dispatcherWrapper = dispatcherWrapper;
            _easyExportContextModel = easyExportContextModel;
            _urlLauncher = urlLauncher;
            _appLevelModel = appLevelModel;
            RegisterListeners();
        }

        private void RegisterListeners()
        {
            View.Loaded += OnViewLoaded;
            View.Closing += OnViewClosing;
            _activationModel.ActivationCompleted += OnActivationCompleted;
        }

        protected override void OnDispose()
        {
            _activationModel.ActivationCompleted -= OnActivationCompleted;
            base.OnDispose();
        }

        private void OnViewLoaded(object sender, RoutedEventArgs e)
        {
            _easyExportContextModel.RestoreSizeLocation(View);
            _easyExportContextModel.IsRunning = true;
        }

        /// <summary>
        /// Closing the window by the user ends Easy Export, as closing any other step of the
        /// wizard does.
        /// </summary>
        private void OnViewClosing(object sender, EventArgs e)
        {
            _easyExportContextModel.FireEasyExportClosed();
            _easyExportContextModel.IsRunning = false;
        }

        /// <summary>
        /// The closing handler is removed first, so leaving for another step or after activation
        /// does not report Easy Export as closed.
        /// </summary>
        private void SaveUIStateAndClose()
        {
            View.Closing -= OnViewClosing;
            _easyExportContextModel.IsRunning = false;
            _easyExportContextModel.ConfigureWizardWindowLayout(View.Width, View.Height, View.Left, View.Top);
            View.Close();
        }

        public string LicenseKey
        {
            get { return _licenseKey; }
            set
            {
                _licenseKey = value;
                NotifyPropertyChanged("LicenseKey");
                _commandHandler.RaiseCanExecuteChanged(ActivateCommand);
            }
        }

        public ICommand ActivateCommand
        {
            get { return _activateCommand ?? (_activateCommand = _commandHandler.CreateCommand(Activate, CanActivate)); }
        }

        private bool CanActivate(object arg)
        {
            return !_isActivating && !String.IsNullOrEmpty(_licenseKey);
        }

        private void Activate(object arg)
        {
            _refusal = null;
            SetIsActivating(true);
            _activationModel.BeginActivate(_licenseKey);
        }

        /// <summary>
        /// The answer may come on another thread, so it is handled on the main thread.
        /// </summary>
        private void OnActivationCompleted(ActivationResults result)
        {
            _dispatcherWrapper.SafeDispatch(delegate
            {
                if (result == ActivationResults.Success)
                {
                    _isActivating = false;
                    SaveUIStateAndClose();
                    return;
                }
                _refusal = result;
                SetIsActivating(false);
            });
        }

        private void SetIsActivating(bool isActivating)
        {
            _isActivating = isActivating;
            NotifyPropertyChanged("IsLicenseKeyEditable");
            NotifyPropertyChanged("StatusMessage");
            NotifyPropertyChanged("IsErrorVisible");
            NotifyPropertyChanged("ErrorMessage");
            _commandHandler.RaiseCanExecuteChanged(ActivateCommand);
            _commandHandler.RaiseCanExecuteChanged(BackCommand);
        }

        public ICommand BackCommand
        {
            get { return _backCommand ?? (_backCommand = _commandHandler.CreateCommand(GoBack, CanGoBack)); }
        }

        private bool CanGoBack(object arg)
        {
            return !_isActivating;
        }

        private void GoBack(object arg)
        {
            SaveUIStateAndClose();
            _appDialogShower.CreateAndShowDialogFor<IEasyExportWelcomeViewModel>();
        }

        public string ActivationInstructions
        {
            get { return Resources.EasyExportActivationViewModel_ActivationInstructions; }
        }

        public ICommand RegistrationLinkCommand
        {
            get { return _registrationLinkCommand ?? (_registrationLinkCommand = _commandHandler.CreateCommand(LaunchRegistration)); }
        }

        private void LaunchRegistration(object arg)
        {
            _urlLauncher.LaunchUrl(_appLevelModel.CompanyUrl);
        }

        /// <summary>
        /// A key that was refused (or a failed activation) asks the user to check the key; any
        /// other refusal is reported as an error during activation.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                if (!_refusal.HasValue)
                {
                    return null;
                }
                if (_refusal.Value == ActivationResults.InvalidKey || _refusal.Value == ActivationResults.Failed)
                {
                    return Resources.ActivationViewModel_ActivationFailedText;
                }
                return Resources.ActivationViewModel_ActivationErrorText;
            }
        }

        public bool IsErrorVisible
        {
            get { return _refusal.HasValue; }
        }

        public bool IsLicenseKeyEditable
        {
            get { return !_isActivating; }
        }

        public string StatusMessage
        {
            get { return _isActivating ? Resources.ActivationViewModel_WebStatusText : null; }
        }
    }
}
