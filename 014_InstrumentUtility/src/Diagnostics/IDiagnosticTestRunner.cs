/*
 * Runs one diagnostic, returns a bool result and streams text feedback through an event.
 */
using AlraLio.Utility;

namespace InstrumentUtility.Diagnostics
{
    public interface IDiagnosticTestRunner
    {
        event GenericEventWithStringHandler DiagnosticFeedback;
        bool RunDiagnostic();
    }
}
