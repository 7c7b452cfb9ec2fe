/*
 * Checks a device's inputs in a fixed sequence: it configures the device, asks the user to press
 * the measurement button, and then asks for the laser button. It sends the laser-off command at
 * the end. Each check reports its result through DiagnosticFeedback by way of the helper. Every
 * check runs even when an earlier one fails, and the run passes only if all three passed.
 */
using System.Collections.Generic;
using AlraLio.XdsIII;
using AlraLio.Utility;
using ATSIICore.Measurement.Capricorn;

namespace InstrumentUtility.Diagnostics {
  public class InputsDiagnosticTestRunner : IDiagnosticTestRunner{
    private const int LASER_BUTTON_PRESSED = 1121;
    private const int MEASURE_BUTTON_PRESSED = 1118;

    private readonly IInstrumentUtilityInstrument _instrument;
    private readonly ATSIICore.Measurement.Capricorn.ICapricornCommandFactory _commandFactory;
    private readonly DiagnosticTestRunnerHelper _helper;
    private readonly IShower _shower;

    /// <summary>
    /// Press counters filled by OnButtonPressed while a user listener is registered, and reset at
    /// the start of their own test.
    /// </summary>
    private int _measureButtonPressed;
    private int _laserButtonPressed;

    public event GenericEventWithStringHandler DiagnosticFeedback;
    
    public InputsDiagnosticTestRunner(IInstrumentUtilityInstrument instrument, ICapricornCommandFactory commandFactory, DiagnosticTestRunnerHelper diagnosticHelper, IShower shower){
      _instrument = instrument;
      _commandFactory = commandFactory;
      _helper = diagnosticHelper;
      _shower = shower;
    }

    #region IDiagnosticTestRunner Members

    public bool RunDiagnostic(){
      var success = new List<bool>();
      success.Add(ConfigureDevice());
      success.Add(TestMeasureButtonInput());
      success.Add(TestLaserButtonInput());

      // This is sent whatever the check results were, and its own result does not affect the
      // return value.
      TurnOffLaser();

      return !success.Contains(false);
    }

    #endregion

    #region Helper Methods

    private bool ConfigureDevice(){
      var result = _helper.SendCommandToInstrument(_commandFactory.Configure, CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 4000u);

      // A non-null result from the helper is treated as a device error, and null means the
      // configure command succeeded.
      if (result != null) {
        _helper.FireErrorFromDeviceResult(result, _helper.GetString("Configure device for inputs failed"), DiagnosticFeedback);
        return false;
      }

      _helper.SendMessage(_helper.GetString("Configure device for inputs succeeded"), DiagnosticFeedback);
      return true;
    }

    private bool TestMeasureButtonInput(){
      _measureButtonPressed = 0;
      // The listener is attached only while the prompt is shown. Presses are counted between
      // attaching and removing it, and the count is read after ShowMessage returns.
      _instrument.AddUserListener(OnButtonPressed);

      _shower.ShowMessage(_helper.GetString("Inputs Check"), _helper.GetString("Press the large measurement button on the read head and then press 'OK'"));

      _instrument.RemoveUserListener(OnButtonPressed);

      // Any count of one or more passes, so repeated presses still count as a pass.
      if (_measureButtonPressed > 0){
        _helper.SendMessage(_helper.GetString("Measurement button input test succeeded"), DiagnosticFeedback);
        return true;
      }
      else{
        _helper.SendMessage(_helper.GetString("Measurement button input test failed"), DiagnosticFeedback);
        return false;
      }
    }

    private bool TestLaserButtonInput(){
      _laserButtonPressed = 0;
      _instrument.AddUserListener(OnButtonPressed);

      _shower.ShowMessage(_helper.GetString("Inputs Check"), _helper.GetString("Press the small laser button on the read head and then press 'OK'"));

      _instrument.RemoveUserListener(OnButtonPressed);

      if (_laserButtonPressed > 0){
        _helper.SendMessage(_helper.GetString("Laser button input test succeeded"), DiagnosticFeedback);
        return true;
      }
      else{
        _helper.SendMessage(_helper.GetString("Laser button input test failed"), DiagnosticFeedback);
        return false;
      }
    }

    /// <summary>
    /// Both tests share this handler. A laser press during the measurement test raises the laser
    /// counter, but TestLaserButtonInput resets that counter to zero first, so the stray press is
    /// not carried into the laser test.
    /// </summary>
    private void OnButtonPressed(UserEvent userEvent){
      if (userEvent.Id == MEASURE_BUTTON_PRESSED){
        _measureButtonPressed++;
      }
      else if (userEvent.Id == LASER_BUTTON_PRESSED){
        _laserButtonPressed++;
      }
    }
    
    private void TurnOffLaser(){
      _helper.SendCommandToInstrument(_commandFactory.TurnOffLaser, 64, 2000u);
    }
    #endregion
  }

}
