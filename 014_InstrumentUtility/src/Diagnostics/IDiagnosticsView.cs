/*
 * View contract for the diagnostics screen. It has one write-only enable flag and one trigger
 * event per test and for report generation, plus a clear-results event. Its results text area can
 * be appended to, cleared and read back.
 */
using AlraLio.Utility;

namespace InstrumentUtility.Diagnostics
{
    public interface IDiagnosticsView
    {
        bool SystemCheckEnabled
        {
            set;
        }

        bool XMotorTestEnabled
        {
            set;
        }

        bool LaserTestEnabled
        {
            set;
        }

        bool OpticsTestEnabled
        {
            set;
        }

        bool LEDTestEnabled
        {
            set;
        }

        bool InputsTestEnabled
        {
            set;
        }

        bool GenerateReportEnabled
        {
            set;
        }

        event GenericEventHandler SystemCheckTriggeredEvent;
        event GenericEventHandler XMotorTestTriggeredEvent;
        event GenericEventHandler LaserTestTriggeredEvent;
        event GenericEventHandler OpticsTestTriggeredEvent;
        event GenericEventHandler LEDTestTriggeredEvent;
        event GenericEventHandler InputsTestTriggeredEvent;
        event GenericEventHandler GenerateReportTriggeredEvent;
        event GenericEventHandler ClearResultsTriggeredEvent;

        /// <summary>
        /// AppendResultData adds text to the results area rather than replacing it, so output from
        /// successive tests piles up until ClearResultData is called.
        /// </summary>
        void AppendResultData(string results);
        void ClearResultData();

        /// <summary>
        /// This is the only getter in the view. It returns the accumulated results text, which
        /// suits the data argument of the model's SaveReport.
        /// </summary>
        string ResultData
        {
            get;
        }
    }
}
