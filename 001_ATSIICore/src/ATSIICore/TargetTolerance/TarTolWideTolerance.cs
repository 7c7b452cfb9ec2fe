/*
 * Widens a TarTol's action and control tolerances by multiplying them by a ToleranceFactor. The
 * factor is read on every call, so a changed factor applies immediately. Target handling is
 * inherited unchanged.
 */
using System;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// Summary description for WideTolerance.
    /// </summary>
    public class TarTolWideTolerance : TarTol
    {
        private readonly ToleranceFactor m_wtFactor;

        public TarTolWideTolerance(double dDefaultTarget, double dActionTolerance, double dControlTolerance, OKSheetState okSheetState,
            ToleranceFactor wtFactor)
            : base(dDefaultTarget, dActionTolerance, dControlTolerance, okSheetState)
        {
            // Null is rejected here because every tolerance read dereferences the factor.
            if (wtFactor == null)
            {
                throw (new ArgumentNullException("wtFactor"));
            }
            m_wtFactor = wtFactor;
        }

        protected override double GetActionTolerance()
        {
            // Example: a base action tolerance of 0.1 with a factor of 1.5 gives
            // ActionToleranceMax 0.15 and ActionToleranceMin -0.15.
            return (base.GetActionTolerance() * m_wtFactor.GetFactor());
        }

        protected override double GetControlTolerance()
        {
            return (base.GetControlTolerance() * m_wtFactor.GetFactor());
        }

    }
}
