/*
 * Drives a step-by-step calibration tile replacement wizard by keeping the view's step page and
 * buttons in sync with the model's current step. The constructor first resets the model and
 * renders the first step, then subscribes to view and model events. Next and Previous move the
 * model one step and redraw. The load step asks for an xrc file and has the model parse it, and
 * the calibration step starts a model calibration that reports progress. Completion events advance
 * the wizard, and failure events show an error and re-enable the buttons so the user can retry.
 */
using GenericGUI;
using AlraLio.Utility;

namespace InstrumentUtility.CalibrationTileReplacement {
  public class CalibrationTileReplacementPresenter {
    /// <summary>
    /// Appended to a localized description to form the "description (pattern)|pattern" filter
    /// string used by file dialogs.
    /// </summary>
    private const string XRC_FILE_FILTER = " (*.xrc)|*.xrc";

    private readonly ICalibrationTileReplacementModel _model;
    private readonly ICalibrationTileReplacementView _view;
    private readonly IFileBrowserShower _fileBrowserShower;
    private readonly IShower _shower;

    public CalibrationTileReplacementPresenter(ICalibrationTileReplacementModel model, ICalibrationTileReplacementView view, IFileBrowserShower fileBrowserShower, IShower shower) {
      _model = model;
      _view = view;
      _fileBrowserShower = fileBrowserShower;
      _shower = shower;

      // InitView must run before AttachListeners so the first render happens before any model or
      // view event can be handled.
      InitView();
      AttachListeners();
    }

    private void InitView() {
      _model.InitializeProcedure();
      // The progress bar stays hidden until calibration starts.
      _view.ProgressVisible = false;
      UpdateViewWithCurrentStep();
    }

    private void UpdateViewWithCurrentStep() {
      // A step value not listed here leaves the current page and buttons unchanged, because there
      // is no default case.
      switch (_model.CurrentStep) {
        case ECalibrationTileReplacement.UnScrewOldTile:
          _view.ShowUnScrewOldTileStep();
          // Previous is disabled only on this first step.
          UpdateControlsForPreviousAndNextStep(false, true);
          break;
        case ECalibrationTileReplacement.RemoveOldTile:
          _view.ShowRemoveOldTileStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.InsertNewTile:
          _view.ShowInsertNewTileStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.ScrewNewTile:
          _view.ShowScrewNewTileStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.InsertCD:
          _view.ShowInsertCDStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.LoadNewCalReferenceValues:
          _view.ShowLoadNewCalReferenceValuesStep();
          // This step shows Load instead of Next, so the user can move forward only by loading and
          // parsing a file.
          UpdateControlsForParseValuesStep(true, true);
          break;
        case ECalibrationTileReplacement.OpenCalTile:
          _view.ShowOpenCalTileStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.PositionOnCalCrosshair:
          _view.ShowPositionOnCalCrosshairStep();
          UpdateControlsForPreviousAndNextStep(true, true);
          break;
        case ECalibrationTileReplacement.PerformCalibration:
          _view.ShowPerformCalibrationStep();
          // The Calibrate button replaces Next, so this step advances only through the
          // calibration-complete event.
          UpdateControlsForCalibrationStep(true, true);
          break;
        case ECalibrationTileReplacement.Complete:
          _view.ShowCloseCalibrationTileStep();
          // The last step keeps Previous enabled and offers only Exit.
          UpdateControlsForExitStep();
          break;
      }
    }

    /// <summary>
    /// Each control helper sets every enable and show flag, so nothing from the previous step's
    /// layout is left behind.
    /// </summary>
    private void UpdateControlsForParseValuesStep(bool previousEnabled, bool loadEnabled) {
      _view.EnablePrevious = previousEnabled;
      _view.EnableNext = false;
      _view.EnableLoadCalReferenceValues = loadEnabled;
      _view.EnableCalibrate = false;
      _view.EnableExit = false;

      _view.ShowNext = false;
      _view.ShowLoad = true;
      _view.ShowCalibrate = false;
      _view.ShowExit = false;
    }

    private void UpdateControlsForPreviousAndNextStep(bool previousEnabled, bool nextEnabled) {
      _view.EnablePrevious = previousEnabled;
      _view.EnableNext = nextEnabled;
      _view.EnableLoadCalReferenceValues = false;
      _view.EnableCalibrate = false;
      _view.EnableExit = false;

      _view.ShowNext = true;
      _view.ShowLoad = false;
      _view.ShowCalibrate = false;
      _view.ShowExit = false;
    }

    private void UpdateControlsForCalibrationStep(bool previousEnabled, bool calibrateEnabled) {
      _view.EnablePrevious = previousEnabled;
      _view.EnableNext = false;
      _view.EnableLoadCalReferenceValues = false;
      _view.EnableCalibrate = calibrateEnabled;
      _view.EnableExit = false;

      _view.ShowNext = false;
      _view.ShowLoad = false;
      _view.ShowCalibrate = true;
      _view.ShowExit = false;
    }

    private void UpdateControlsForExitStep() {
      _view.EnablePrevious = true;
      _view.EnableNext = false;
      _view.EnableLoadCalReferenceValues = false;
      _view.EnableCalibrate = false;
      _view.EnableExit = true;

      _view.ShowNext = false;
      _view.ShowLoad = false;
      _view.ShowCalibrate = false;
      _view.ShowExit = true;
    }

    private void AttachListeners() {
      // The parse-complete and load-and-calibrate-complete handlers both end by calling
      // OnDoNextEvent, so a model success moves the wizard on by one step.
      _model.ParseCalReferenceValuesCompleteEvent += OnParseCalReferenceValuesCompletedEvent;
      _model.LoadCalibrationTileFilesAndCalibrateCompleteEvent += OnLoadCalReferenceValuesCompletedEvent;
      _model.CalReferenceValuesLoadFailedEvent += OnCalReferenceValuesLoadFailedEvent;
      _model.CalReferenceValuesParseFailedEvent += OnCalReferenceValuesParseFailedEvent;
      _model.IncrementCalibrationProgressEvent += OnIncrementCalibrationProgress;

      _view.DoNextEvent += OnDoNextEvent;
      _view.DoPreviousEvent += OnDoPreviousEvent;
      _view.DoLoadNewCalReferenceValues += OnParseCalReferenceValuesEvent;
      _view.DoCalibrateEvent += OnCalibrateEvent;
      _view.DoExitEvent += OnExitEvent;
    }

    private void OnIncrementCalibrationProgress(int progress) {
      _view.ProgressBarValue = progress;
    }

    private void OnCalReferenceValuesLoadFailedEvent() {
      _view.ShowBusyIndicator = false;
      // The busy indicator is cleared and Calibrate and Previous are re-enabled so the user can
      // retry after a device failure.
      _shower.ShowError(ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Failed to load new Calibration Tile values.  Please verify that the device is connected and has power and try again." ));
      UpdateControlsForCalibrationStep(true, true);
    }

    private void OnCalReferenceValuesParseFailedEvent() {
      _view.ShowBusyIndicator = false;
      _shower.ShowError(ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Failed to load the xrc calibration value file.  Please confirm this is the xrc file that came with your calibration assembly and that the file is not being used by any other applications." ));
      // This restores the Load and Previous buttons that were disabled when parsing started.
      UpdateControlsForParseValuesStep(true, true);
    }

    private void OnParseCalReferenceValuesCompletedEvent() {
      _view.ShowBusyIndicator = false;
      // A successful parse moves on exactly as if Next had been pressed.
      OnDoNextEvent();
    }

    private void OnLoadCalReferenceValuesCompletedEvent() {
      // The bar is filled before the success message is shown, and only then does the wizard
      // advance to the final step.
      _view.ProgressBarCompleted();
      _view.ShowBusyIndicator = false;
      _shower.ShowMessage(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Calibration Tile Replacement"), ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Calibration Tile Replacement procedure successfully completed." ));
      OnDoNextEvent();
    }

    private void OnDoNextEvent() {
      _model.IncrementStep();
      UpdateViewWithCurrentStep();
    }

    private void OnDoPreviousEvent() {
      _model.DecrementStep();
      UpdateViewWithCurrentStep();
    }

    private void OnParseCalReferenceValuesEvent() {
      var filename = _fileBrowserShower.PopupOpenFileDialog( ResourceBundleInstrumentUtility.GetResourceBundle().GetString( "Select Calibration Tile Replacement File" ), GetXRCFilter() );
      // A cancelled dialog, which gives null or an empty name, changes nothing and the buttons
      // stay enabled.
      if (filename != null && ! filename.Equals(string.Empty)) {
        _view.ShowBusyIndicator = true;
        // Load and Previous are disabled while parsing, so the user cannot start a second parse or
        // leave the step before a completion or failure event arrives.
        UpdateControlsForParseValuesStep(false, false);
        _model.ParseCalibrationTileValues(filename);
      }
    }

    private void OnExitEvent() {
      _view.CloseProcedure();
    }

    private void OnCalibrateEvent() {
      _view.ShowBusyIndicator = true;
      UpdateControlsForCalibrationStep(false, false);
      // The bar is reset before it is shown, so a retry after a failed load starts from zero.
      _view.ResetProgressBar();
      _view.ProgressVisible = true;
      _model.LoadCalibrationTileValuesAndCalibrate();
    }

    private static string GetXRCFilter() {
      // For example, a localized text of "Calibration files" gives "Calibration files
      // (*.xrc)|*.xrc".
      var localizedPartOfFilter = ResourceBundleInstrumentUtility.GetResourceBundle().GetString("AlraLio calibration files");
      return localizedPartOfFilter + XRC_FILE_FILTER;
    }
  }
}
