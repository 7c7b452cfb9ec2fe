/*
 * Supplies a zone's target and symmetric action and control tolerance bands. When the shared
 * OKSheetState reports running to an OK sheet and per-zone targets were given to SetOKTargets, a
 * zone's OK target is used; otherwise the single numbers target from TarTolData is used.
 * Tolerances come from the protected virtual GetActionTolerance and GetControlTolerance hooks, and
 * the Max, Min and Delta properties all derive from them. As a result, a subclass that overrides a
 * hook changes every band at once. The setters mutate the TarTolData object this instance holds.
 */
using System;

using ATSIICore.Util;

using AlraLio.Utility;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// Summary description for TarTol.
    /// </summary>
    [Serializable]
    public class TarTol
    {
        // OKSheets?  Running to a OKSheet will set these.
        // Key = unique zone (ZoneOneBase)
        // Value = a double[] {Target, AT-High, AT-Low, CT-High, CT-Low}
        private IntToObjectMap m_darrOKSheetTargets;
        /// <summary>
        /// The reference is readonly, but its Target and tolerances are changed in place by
        /// SetRunningToNumbersTarget and SetDefaultTarTol.
        /// </summary>
        private readonly TarTolData m_tarTolData;
        private readonly OKSheetState m_OKSheetState;
        /// <summary>
        /// The public constructor sets this to true, and only the HasValidTarget setter changes it;
        /// GetTarget does not consult it.
        /// </summary>
        private bool m_hasValidTarget;

        // Normal Tolerance
        public TarTol(double dDefaultTarget, double dActionTolerance, double dControlTolerance, OKSheetState okSheetState)
            : this(new TarTolData(dActionTolerance, dControlTolerance, dDefaultTarget), okSheetState)
        {
        }

        public TarTol(TarTolData tarTolData, OKSheetState okSheetState)
        {
            m_OKSheetState = okSheetState;
            m_tarTolData = tarTolData;
            m_hasValidTarget = true;
        }

        /// <summary>
        /// Leaves the state and data fields null, so most members here would throw unless a
        /// subclass overrides them.
        /// </summary>
        protected TarTol()
        {
        }

        /// <summary>
        /// Stores the map reference as given; passing null makes GetTarget and GetMaxTarget behave
        /// as if no OK targets exist.
        /// </summary>
        public void SetOKTargets(IntToObjectMap dTargetVals)
        {
            m_darrOKSheetTargets = dTargetVals;
        }

        public virtual double GetTarget(int iZoneOneBase)
        {
            // Example: if zone 3 maps to {52.0, ...}, GetTarget(3) returns 52.0; a zone missing
            // from the map falls through to the numbers target.
            if (RunningToOKSheet && m_darrOKSheetTargets != null)
            {
                try
                {
                    if (m_darrOKSheetTargets.Contains(iZoneOneBase))
                    {
                        object objTemp = m_darrOKSheetTargets[iZoneOneBase];
                        double[] darrTemp = (double[])objTemp;
                        return darrTemp[0];
                    }
                }
                catch
                {
                }
            }

            return RunningToNumbersTarget;
        }

        public virtual double GetMaxTarget()
        {
            // Without an OK sheet, the maximum is simply the single numbers target.
            if (RunningToOKSheet == false)
            {
                return RunningToNumbersTarget;
            }

            // Starts at 0.0, so a null or empty map gives 0.0, and so do targets that are all
            // below zero. Example: targets 1.2, 1.5 and 1.4 give 1.5.
            double dRetVal = 0.0;

            if (m_darrOKSheetTargets != null && m_darrOKSheetTargets.Values != null)
            {
                foreach (double[] darrTemp in m_darrOKSheetTargets.Values)
                {
                    if (darrTemp[0] > dRetVal)
                    {
                        dRetVal = darrTemp[0];
                    }

                }
            }
            return dRetVal;
        }
        public virtual bool HasValidTarget
        {
            get
            {
                return m_hasValidTarget;
            }
            set
            {
                m_hasValidTarget = value;
            }
        }

        // view
        public virtual bool RunningToOKSheet
        {
            get
            {
                // Reads the shared state on every access, so a change in OKSheetState takes effect
                // on the next call without updating this object.
                return m_OKSheetState.RunningToOKSheet;
            }
        }

        public override string ToString()
        {
            if (RunningToOKSheet == false)
            {
                return Format.FormatDoubleString(RunningToNumbersTarget);
            }
            else
            {
                // When running to an OK sheet, the display shows the localized "OK" resource
                // string instead of a number.
                return ResourceBundleATSIICore.GetResourceBundle().GetString("OK");
            }

        }

        public virtual double RunningToNumbersTarget
        {
            get
            {
                return m_tarTolData.Target;
            }
        }

        // overriden
        protected virtual double GetActionTolerance()
        {
            return m_tarTolData.ActionTolerance;
        }

        protected virtual double GetControlTolerance()
        {
            return m_tarTolData.ControlTolerance;
        }

        // view
        public virtual double ActionToleranceMax
        {
            get
            {
                return GetActionTolerance();
            }
        }

        public virtual double ActionToleranceMin
        {
            get
            {
                // Min is the negated hook value, so the band is symmetric about zero: a tolerance
                // of 0.1 gives Max 0.1 and Min -0.1.
                return -GetActionTolerance();
            }
        }

        public virtual double ActionToleranceDelta
        {
            get
            {
                // With the symmetric band this equals the hook value; for example, 0.1 and -0.1
                // give (0.2)/2 = 0.1.
                return ((ActionToleranceMax - ActionToleranceMin) / 2.0);
            }
        }

        public virtual double ControlToleranceMax
        {
            get
            {
                return GetControlTolerance();
            }
        }

        public virtual double ControlToleranceMin
        {
            get
            {
                return -GetControlTolerance();
            }
        }

        public virtual double ControlToleranceDelta
        {
            get
            {
                return ((ControlToleranceMax - ControlToleranceMin) / 2.0);
            }
        }

        public virtual TarTolData GetTarTolDataClone()
        {
            return (TarTolData)m_tarTolData.Clone();
        }

        // used my NamedTolerances to update the named tolerance
        public virtual void SetRunningToNumbersTarget(double dDefaultTarget)
        {
            // Writes into the held TarTolData, so GetTarget returns the new value at once whenever
            // no OK-sheet target applies.
            m_tarTolData.Target = dDefaultTarget;
        }

        // used my NamedTolerances to update the named tolerance
        internal virtual void SetDefaultTarTol(double dDefaultTarget, double dActionTolerance, double dControlTolerance)
        {
            // Overwrites all three values; the hooks read them lazily, so subclasses that scale
            // them apply the scaling to the new numbers on the next read.
            m_tarTolData.ActionTolerance = dActionTolerance;
            m_tarTolData.ControlTolerance = dControlTolerance;
            m_tarTolData.Target = dDefaultTarget;
        }


    }
}
