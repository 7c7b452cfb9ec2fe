/*
 * Model contract for head replacement: it resets and moves CurrentStep, calibrates the new head
 * with integer progress, completion and error-message events, and reconnects the device with
 * success or failure events.
 */
using AlraLio.Utility;

namespace InstrumentUtility.HeadReplacement
{
    public interface IHeadReplacementModel
    {
        event GenericEventHandler NewHeadCalibrationCompletedEvent;
        event GenericEventWithStringHandler NewHeadCalibrationErrorEvent;
        event GenericEventHandler ReconnectDeviceCompletedEvent;
        event GenericEventHandler ReconnectDeviceFailedEvent;
        event GenericEventWithArgumentHandler<int> IncrementHeadCalibrationProgressEvent;

        void InitializeProcedure();

        EHeadReplacementStep CurrentStep
        {
            get;
        }

        void IncrementStep();
        void DecrementStep();
        void PerformNewHeadCalibration();
        void PerformReconnectDevice();
        /// <summary>
        /// DisconnectDevice returns nothing, while VerifyDeviceDisconnected answers with a bool, so
        /// a caller checks the outcome through the second call.
        /// </summary>
        void DisconnectDevice();
        bool VerifyDeviceDisconnected();
    }
}
