/*
 * Extends the wide-tolerance target so that running to an OK sheet also depends on one ink well.
 * The press-wide OK-sheet state and this well's entry in the per-well state must both be true.
 */
using ATSIICore.TargetTolerance;

namespace ATSIICore
{
    /// <summary>
    /// Summary description for TarTolRetarget.
    /// </summary>
    public class TarTolRetarget : TarTolWideTolerance
    {
        private readonly int m_iInkWellNumber;
        private readonly OKSheetInkWellState m_okSheetInkWellState;

        public TarTolRetarget(double dDefaultTarget, double dActionTolerance, double dControlTolerance, OKSheetState okSheetState,
            ToleranceFactor wtFactor, OKSheetInkWellState okSheetInkWellState, int iInkWellNumber)
            : base(dDefaultTarget, dActionTolerance, dControlTolerance, okSheetState, wtFactor)
        {
            m_iInkWellNumber = iInkWellNumber;
            m_okSheetInkWellState = okSheetInkWellState;
        }

        public override bool RunningToOKSheet
        {
            get
            {
                // If only the sheet-level state is true, this returns false, and TarTol.GetTarget,
                // which reads this virtual property, falls back to the numbers target for this
                // well.
                return base.RunningToOKSheet && m_okSheetInkWellState.RunningToOKSheet(m_iInkWellNumber);
            }
        }
    }
}
