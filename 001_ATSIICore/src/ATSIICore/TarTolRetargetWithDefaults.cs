/*
 * Per-ink-well target and tolerance that follows a parent TarTol until told otherwise. When this
 * well runs to an OK sheet, targets come from the parent. Otherwise the parent's numbers target is
 * used until SetRunningToNumbersTarget stores a custom one. Tolerances always track the parent's
 * current maxima, and these overrides replace the wide-tolerance multiplication, so the factor
 * passed in is not applied here.
 */
using ATSIICore.TargetTolerance;

namespace ATSIICore
{
    /// <summary>
    /// Summary description for TarTolRetargetWithDefaults.
    /// </summary>
    public class TarTolRetargetWithDefaults : TarTolRetarget
    {
        /// <summary>
        /// Stays false until SetRunningToNumbersTarget is called; from then on the locally stored
        /// target wins over the parent's.
        /// </summary>
        bool _customTargetSet;
        readonly TarTol _parentTarTol;

        public TarTolRetargetWithDefaults(TarTol parentTarTol, OKSheetState okSheetState,
            ToleranceFactor wtFactor,  OKSheetInkWellState okSheetInkWellState, int iInkWellNumber)
            : base(parentTarTol.RunningToNumbersTarget, parentTarTol.ActionToleranceMax, parentTarTol.ControlToleranceMax,
            okSheetState, wtFactor, okSheetInkWellState, iInkWellNumber)
		{
			_parentTarTol = parentTarTol;
		}

		public override double GetTarget(int iZoneOneBase)
		{
            // Uses this well's combined check from TarTolRetarget, so a well that is not on the OK
            // sheet gets the local or parent numbers target.
            if (RunningToOKSheet)
			{
				return _parentTarTol.GetTarget(iZoneOneBase);
			}
			return base.GetTarget(iZoneOneBase);
		}

		public override double RunningToNumbersTarget
		{
			get
			{
				if (_customTargetSet)
				{
					return base.RunningToNumbersTarget;
				}
				else
				{
					return _parentTarTol.RunningToNumbersTarget;
				}
			}
		}

		public override void SetRunningToNumbersTarget(double dDefaultTarget)
		{
			base.SetRunningToNumbersTarget(dDefaultTarget);
			_customTargetSet = true;
		}

		protected override double GetActionTolerance()
		{
			return _parentTarTol.ActionToleranceMax;
		}

		protected override double GetControlTolerance()
		{
			return _parentTarTol.ControlToleranceMax;
		}

		/// <summary>
		/// Left empty so default updates from named tolerances do not change this instance; its
		/// values keep following the parent.
		/// </summary>
		internal override void SetDefaultTarTol(double dDefaultTarget, double dActionTolerance, double dControlTolerance)
		{
		}

	}
}
