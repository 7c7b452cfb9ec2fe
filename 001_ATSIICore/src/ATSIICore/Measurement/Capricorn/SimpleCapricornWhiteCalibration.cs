/*
 * Runs the instrument's white calibration as two request/response exchanges over the Capricorn
 * I/O. The first exchange sends the measurement-configuration command, and the second sends a
 * calibrate command encoded with the current time from the injected clock. Each response goes
 * through the error checker, and the method returns true only when both exchanges come back
 * without an error.
 */
using ATSIICore.Driver.Commands;
namespace ATSIICore.Measurement.Capricorn
{

    /// <summary>
    /// The one and only white cal used by Capricorn.
    /// </summary>
    public class SimpleCapricornWhiteCalibration : ISimpleWhiteCalibration
    {
        readonly ICommandEncoderFactory calibrationCommandFactory;
        readonly ICapricornIO capricornIO;
        readonly AlraLio.Utility.IDateTime dateTime;
        readonly ICapricornCommandFactory capricornCommandFactory;
        readonly IErrorChecker errorChecker;

        public SimpleCapricornWhiteCalibration (ICommandEncoderFactory calibrationCommandFactory, ICapricornCommandFactory capricornCommandFactory, ICapricornIO capricornIO, AlraLio.Utility.IDateTime dateTime, IErrorChecker errorChecker)
        {
            this.calibrationCommandFactory = calibrationCommandFactory;
            this.capricornCommandFactory = capricornCommandFactory;
            this.errorChecker = errorChecker;
            this.dateTime = dateTime;
            this.capricornIO = capricornIO;
        }

        public bool Calibrate ()
        {
            //before calibrating, configure the hardware
            try {
                // Configuration has to pass first; if the checker reports an error here, the
                // calibrate command is never encoded or sent.
                SendResult sendResult = capricornIO.SendAndReceive (capricornCommandFactory.ConfigureMeasurement);
                if(errorChecker.HasError(sendResult))
                    return false;
                ICommandEncoder encodedCalCommand = calibrationCommandFactory.CalibrateCommand (dateTime.Now);
                // This call passes an explicit response size and the value 20000u, while the
                // configure call above uses the overload that takes only the command.
                sendResult = capricornIO.SendAndReceive (encodedCalCommand.GetCommandStream (), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 20000u);
                if (errorChecker.HasError (sendResult))
                    return false;
            } catch {
                // An exception from encoding, I/O or error checking is swallowed and becomes a
                // false result, so the caller cannot tell it apart from a reported error.
                return false;
            }
            return true;
        }
    }
}
