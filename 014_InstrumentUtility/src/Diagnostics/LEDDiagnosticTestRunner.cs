using System.Windows.Forms;
using System.Collections.Generic;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using AlraLio.Localization;
using AlraLio.Utility;

namespace InstrumentUtility.Diagnostics
{
    /// <summary>
    /// The diagnostic test runner used to diagnose issues with the Instrument's LEDs.
    /// </summary>
    public class LEDDiagnosticTestRunner : IDiagnosticTestRunner
    {
        private readonly ICapricornCommandFactory _commandFactory;
        private readonly DiagnosticTestRunnerHelper _helper;
        private readonly IShower _shower;
        #region IDiagnosticTestRunner Members

        /// <summary>
        /// Receives one success or failure message per test, in the order the tests run.
        /// </summary>
        public event GenericEventWithStringHandler DiagnosticFeedback;

        /// <summary>
        /// Initializes a new instance of the <see cref="LEDDiagnosticTestRunner"/> class.
        /// </summary>
        public LEDDiagnosticTestRunner(ATSIICore.Measurement.Capricorn.ICapricornCommandFactory commandFactory, DiagnosticTestRunnerHelper diagnosticHelper, IShower shower)
        {
            _commandFactory = commandFactory;
            _helper = diagnosticHelper;
            _shower = shower;
        }

        /// <summary>
        /// Runs the diagnostic.
        /// </summary>
        /// <returns></returns>
        public bool RunDiagnostic()
        {
            // All four tests run in list order even after a failure, so the last step always tries
            // to return the LED to normal. A single false fails the whole diagnostic.
            List<bool> results = new List<bool> { TestFlashingRed(), TestFlashingGreen(), TestFlashingOrange(), TestSetBackToNormal() };
            return !results.Contains(false);
        }
    #endregion

        /// <summary>
        /// Tests for flashing red.
        /// </summary>
        /// <returns></returns>
        private bool TestFlashingRed()
        {
            //NOTE:
            //The setLEDState command requires that a ColorSetting object be passed.  This class
            //keeps track of red, green, blue, intensity, and a hexstring of the color.
            //We're not going to use the ColorSetting object during this diagnostic routine
            //since we'll be flashing the LED.
            TLEDSettings ledSettings = new TLEDSettings();
            // Each flashing test turns software control on; TestSetBackToNormal turns it off again
            // when it restores the normal state.
            ledSettings.LEDState = ELEDState.FlashingRed;
            ledSettings.SoftwareControl = true;

            SimpleResultError error = _helper.SendCommandToInstrument(_commandFactory.SetLEDState(ledSettings), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 2000);

            // A device error ends this test before the user is asked, so nobody has to confirm a
            // color the instrument did not accept.
            if (error != null)
            {
                _helper.FireErrorFromDeviceResult(error, _helper.GetString("Flashing red LED test failed"), DiagnosticFeedback);
                return false;
            }

            DialogResult result = _shower.ShowYesNoMessage(_helper.GetString("LED Check"),
                _helper.GetString("Is the LED on the read head flashing red?")); 

            // Only an explicit No fails the test; any other dialog result counts as the LED
            // flashing red.
            if(result == DialogResult.No)
            {
                _helper.FireErrorFromUserResult(_helper.GetString("Flashing red LED test failed"), DiagnosticFeedback);
                return false;
            }
            else
            {
                _helper.SendMessage(_helper.GetString("Flashing red LED test succeeded"), DiagnosticFeedback);
            }

            return true;
        }
        /// <summary>
        /// Tests for flashing green.
        /// </summary>
        /// <returns></returns>
        private bool TestFlashingGreen()
        {
            //NOTE:
            //The setLEDState command requires that a ColorSetting object be passed.  This class
            //keeps track of red, green, blue, intensity, and a hexstring of the color.
            //We're not going to use the ColorSetting object during this diagnostic routine
            //since we'll be flashing the LED.
            TLEDSettings ledSettings = new TLEDSettings();

            // Same sequence as the red test: send the command, check for a device error, then ask
            // the user.
            ledSettings.LEDState = ELEDState.FlashingGreen;
            ledSettings.SoftwareControl = true;
            SimpleResultError error = _helper.SendCommandToInstrument(_commandFactory.SetLEDState(ledSettings), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 2000);

            if (error != null)
            {
                _helper.FireErrorFromDeviceResult(error, _helper.GetString("Flashing green LED test failed"), DiagnosticFeedback);
                return false;
            }

            DialogResult result = _shower.ShowYesNoMessage(_helper.GetString("LED Check"),
                _helper.GetString("Is the LED on the read head flashing green?"));

            if (result == DialogResult.No)
            {
                _helper.FireErrorFromUserResult(_helper.GetString("Flashing green LED test failed"), DiagnosticFeedback);
                return false;
            }
            else
            {
                _helper.SendMessage(_helper.GetString("Flashing green LED test succeeded"), DiagnosticFeedback);
            }

            return true;
        }

        /// <summary>
        /// Tests for flashing orange.
        /// </summary>
        /// <returns></returns>
        private bool TestFlashingOrange()
        {
            //NOTE:
            //The setLEDState command requires that a ColorSetting object be passed.  This class
            //keeps track of red, green, blue, intensity, and a hexstring of the color.
            //We're not going to use the ColorSetting object during this diagnostic routine
            //since we'll be flashing the LED.
            TLEDSettings ledSettings = new TLEDSettings();
            // Same sequence as the red test; it still runs if the earlier color tests failed.
            ledSettings.LEDState = ELEDState.FlashingOrange;
            ledSettings.SoftwareControl = true;
            SimpleResultError error = _helper.SendCommandToInstrument(_commandFactory.SetLEDState(ledSettings), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 2000);
            
            if (error != null)
            {
                _helper.FireErrorFromDeviceResult(error, _helper.GetString("Flashing orange LED test failed"), DiagnosticFeedback);
                return false;
            }

            DialogResult result = _shower.ShowYesNoMessage(_helper.GetString("LED Check"),
                _helper.GetString("Is the LED on the read head flashing orange?"));

            if (result == DialogResult.No)
            {
                _helper.FireErrorFromUserResult(_helper.GetString("Flashing orange LED test failed"), DiagnosticFeedback);
                return false;
            }
            else
            {
                _helper.SendMessage(_helper.GetString("Flashing orange LED test succeeded"), DiagnosticFeedback);
            }

            return true;
        }

        /// <summary>
        /// Tests for setting LED back to normal.
        /// </summary>
        /// <returns></returns>
        private bool TestSetBackToNormal()
        {
            //NOTE:
            //The setLEDState command requires that a ColorSetting object be passed.  This class
            //keeps track of red, green, blue, intensity, and a hexstring of the color.
            //We're not going to use the ColorSetting object during this diagnostic routine
            //since we're returning the LED to its normal state.
            TLEDSettings ledSettings = new TLEDSettings();

            // Normal state with software control off ends the diagnostic. This step asks the user
            // nothing, so only a device error can fail it.
            ledSettings.LEDState = ELEDState.Orange;
            ledSettings.SoftwareControl = false;
            SimpleResultError error = _helper.SendCommandToInstrument(_commandFactory.SetLEDState(ledSettings), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 2000);

            if (error != null)
            {
                _helper.FireErrorFromDeviceResult(error, _helper.GetString("Disabling LED test failed"), DiagnosticFeedback);
                return false;
            }

            _helper.SendMessage(_helper.GetString("Disabling LED test succeeded"), DiagnosticFeedback);

            return true;
        }
    }
}
