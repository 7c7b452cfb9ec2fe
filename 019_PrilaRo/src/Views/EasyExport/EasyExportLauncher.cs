using PrilaRo.Core.Config;
using PrilaRo.Core.ZenviraLive;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;

namespace PrilaRo.Views.EasyExport
{
  /// <summary>
  /// Runs the startup sequence: it shows the welcome screen where needed, waits for activation by
  /// licence file, device or trial, and then hands control back through the stored delegate exactly
  /// once.
  /// </summary>
  public class EasyExportLauncher : IEasyExportLauncher
  {
    private readonly IAppDialogShower _appDialogShower;
    private readonly IDongleActivationModel _dongleActivationModel;
    private readonly IActivationModel _activationModel;
    private readonly IDelegateHelper _delegateHelper;
    private readonly IScheduledUpdateChecker _scheduledUpdateChecker;
    private readonly IPcmOptionsModel _pcmOptionsModel;
    private readonly IEasyExportContextModel _easyExportContextModel;
    private EasyExportLaunchCompletedDelegate _finishDelegate;

    public EasyExportLauncher(IAppDialogShower appDialogShower,
      IDongleActivationModel dongleActivationModel, IActivationModel activationModel
      , IDelegateHelper delegateHelper,
      IScheduledUpdateChecker scheduledUpdateChecker, IPcmOptionsModel pcmOptionsModel,
      IEasyExportContextModel easyExportContextModel)
    {
      _appDialogShower = appDialogShower;
      _dongleActivationModel = dongleActivationModel;
      _activationModel = activationModel;
      _delegateHelper = delegateHelper;
      _scheduledUpdateChecker = scheduledUpdateChecker;
      _pcmOptionsModel = pcmOptionsModel;
      _easyExportContextModel = easyExportContextModel;
    }

    public void BeginShowEasyExportAtStartup(EasyExportLaunchCompletedDelegate finishDelegate)
    {
      // Store the given delegate for invocation after the last screen is closed
      _finishDelegate = finishDelegate;

      // This is read once, so both branches below see the same value.
      var weAreHereFromAScheduledUpdate = _scheduledUpdateChecker.WasSilentCheckRequested;

      if (IsActivated)
      {
        // Scanning for a device serves no purpose once the app is already activated.
        _dongleActivationModel.IsListeningForDeviceUpdates = false;
        ContinueInitialize(true);
      }
      else
      {
        // Don't show an activation dialog from a scheduled silent dongle check
        if (weAreHereFromAScheduledUpdate)
        {
          ContinueInitialize(false);
          return;
        }

        RegisterActivationListeners(); // need to unregister these events on the way out
      }

      // When not activated, this point is reached only with listeners registered and no scheduled
      // check. When activated, the finish delegate has already run, and the welcome screen is
      // shown only if the options allow it.
      if (!IsActivated || _pcmOptionsModel.CanShowWelcomeScreen)
      {
        if (!weAreHereFromAScheduledUpdate)
        {
          ShowEasyExportWelcomeView();

          // Listen for EasyExport being closed in this case since
          // we ought to start looking for a dongle at that time. 
          _easyExportContextModel.EasyExportClosed += OnEasyExportClosed;
        }
      }
    }

    private bool IsActivated
    {
      get { return _activationModel.IsActivatedByLicenseFile || _dongleActivationModel.IsActivatedByHaspOrDevice; }
    }

    private void RegisterActivationListeners()
    {
      _activationModel.ActivationCompleted += OnFileBasedActivationCompleted;
      _dongleActivationModel.Activated += OnDeviceBasedActivationCompleted;
      _easyExportContextModel.TrialModeLaunched += OnTrialModeLaunched;
    }

    private void OnFileBasedActivationCompleted(ActivationResults result)
    {
      // A failed licence activation keeps the listeners in place so that the user can try again or
      // use another route.
      if (result == ActivationResults.Success)
      {
        ContinueInitialize(true);
      }
    }

    private void OnDeviceBasedActivationCompleted()
    {
      ContinueInitialize(true);
    }

    private void OnTrialModeLaunched()
    {
      ContinueInitialize(true);
    }

    private void ContinueInitialize(bool shouldShowMainScreen)
    {
      // Whichever activation route fires first unhooks all of them, so the finish delegate is not
      // invoked a second time by another route.
      UnregisterActivationListeners();

      // Clear _finishDelegate prior to actually processing it since the 
      // processing of it may reset it if need be.
      EasyExportLaunchCompletedDelegate launchCompletedDelegate = _finishDelegate;
      _finishDelegate = null;
      _delegateHelper.Invoke(launchCompletedDelegate, shouldShowMainScreen);
    }

    private void UnregisterActivationListeners()
    {
      // Don't scan for dongle if we're not interested
      _dongleActivationModel.IsListeningForDeviceUpdates = false;
      _activationModel.ActivationCompleted -= OnFileBasedActivationCompleted;
      _dongleActivationModel.Activated -= OnDeviceBasedActivationCompleted;
      _easyExportContextModel.TrialModeLaunched -= OnTrialModeLaunched;
      _easyExportContextModel.EasyExportClosed -= OnEasyExportClosed;
    }

    private void ShowEasyExportWelcomeView()
    {
      _appDialogShower.CreateAndShowViewFor<IEasyExportWelcomeViewModel>();
    }

    private void OnEasyExportClosed()
    {
      // When activation already continued startup, the delegate was consumed, so only the cleanup
      // is needed here.
      if (IsActivated)
      {
        UnregisterActivationListeners();
      }
      else
      {
        // At this point, EasyExport has just been closed, which happens only after
        // we showed the welcome screen for the user who chose to close it.  We didn't
        // want, however, to show the main screen just because we hadn't started looking
        // for a dongle yet since the welcome screen is supposed to come up first.  Now that
        // we're closing the welcome screen, however, we're done showing any EasyExport
        // screens, so we should continue in our startup by looking for a dongle by
        // way of calling ContinueInitialize here now that the event that was telling us
        // to show the welcome screen has been fired.
        ContinueInitialize(false);
      }
    }
  }
}
