/*
 * Model contract for lamp replacement: it resets and moves CurrentStep, calibrates the new lamp
 * with integer progress, completion and error-message events, and reconnects the device with
 * success or failure events.
 */
using AlraLio.Utility;

namespace InstrumentUtility.LampReplacement
{
    public interface ILampReplacementModel
    {
        event GenericEventHandler NewLampCalibrationCompletedEvent;
        event GenericEventWithStringHandler NewLampCalibrationCompletedErrorEvent;
        event GenericEventHandler ReconnectDeviceCompletedEvent;
        event GenericEventHandler ReconnectDeviceFailedEvent;
        event GenericEventWithArgumentHandler<int> IncrementLampCalibrationProgressEvent;

        void InitializeProcedure();

        ELampReplacementStep CurrentStep
        {
            get;
        }

        void IncrementStep();
        void DecrementStep();
        void PerformNewLampCalibration();
        void PerformReconnectDevice();
        void DisconnectDevice();
        /// <summary>
        /// DisconnectDevice returns nothing, while VerifyDeviceDisconnected answers with a bool, so
        /// a caller checks the outcome through the second call.
        /// </summary>
        bool VerifyDeviceDisconnected();
    }
}
