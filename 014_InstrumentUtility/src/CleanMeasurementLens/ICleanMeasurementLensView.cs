/*
 * View contract for the lens-cleaning wizard: next, previous and exit requests arrive as events,
 * write-only flags enable navigation and show exit, and one Show method per step selects the page.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CleanMeasurementLens
{
    public interface ICleanMeasurementLensView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler ExitProcedureEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        bool ExitActionVisible
        {
            set;
        }

        void ShowWarningStep();
        void ShowLiftReadHeadStep();
        void ShowBlowAirStep();
        void ShowLowerReadHeadStep();
        void CloseCleanMeasurementLensProcedure();
    }
}
