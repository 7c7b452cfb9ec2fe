/*
 * Model contract for instrument diagnostics: connection status is available both as IsConnected
 * and as a bool event, each Perform method starts one test, text results and completion arrive as
 * events, and SaveReport writes given text to a path.
 */
using AlraLio.Utility;

namespace InstrumentUtility.Diagnostics
{
    public interface IDiagnosticsModel
    {
        event GenericEventWithBoolHandler ConnectionStateChanged;
        event GenericEventWithStringHandler TestResultsFeedbackData;
        event GenericEventHandler TestCompleted;

        bool IsConnected
        {
            get;
        }

        void PerformSystemCheck();
        void PerformXMotorTest();
        void PerformInputsTest();
        void PerformLEDTest();
        void PerformOpticsTest();
        void PerformLaserTest();
        void SaveReport(string filePath, string data);
    }
}
