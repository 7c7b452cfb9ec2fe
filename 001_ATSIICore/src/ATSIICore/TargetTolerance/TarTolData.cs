using System;
using AlraLio.Utility.Calculators;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// Holds a target with its action and control tolerances; each value is rounded to 2 decimals
    /// when set.
    /// </summary>
    [Serializable]
    public class TarTolData : ICloneable
    {
        private double m_dActionTolerance;
        private double m_dControlTolerance;
        private double m_dTarget;

        /// <summary>
        /// Initializes a new instance of the <see cref="TarTolData" /> class.
        /// </summary>
        public TarTolData() : this(0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TarTolData" /> class.
        /// </summary>
        /// <param name="dActionTolerance">The d action tolerance.</param>
        /// <param name="dControlTolerance">The d control tolerance.</param>
        /// <param name="dTarget">The d target.</param>
        public TarTolData(double dActionTolerance, double dControlTolerance, double dTarget)
        {
            ActionTolerance = dActionTolerance;
            ControlTolerance = dControlTolerance;
            Target = dTarget;
        }

        /// <summary>
        /// Gets or sets the action tolerance.
        /// </summary>
        /// <value>The action tolerance.</value>
        public virtual double ActionTolerance
        {
            get { return m_dActionTolerance; }
            set { m_dActionTolerance = MathEx.Round(value, 2); }
        }

        /// <summary>
        /// The hash is based on the reference while Equals compares values, so equal instances can
        /// have different hashes; avoid using them as hash keys.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets or sets the control tolerance.
        /// </summary>
        /// <value>The control tolerance.</value>
        public virtual double ControlTolerance
        {
            get { return m_dControlTolerance; }
            set { m_dControlTolerance = MathEx.Round(value, 2); }
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        public virtual double Target
        {
            get { return m_dTarget; }
            set { m_dTarget = MathEx.Round(value, 2); }
        }

        /// <summary>
        /// Throws for null or for a non-TarTolData argument instead of returning false. Otherwise
        /// it compares the three rounded values exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            TarTolData ttdOther = obj as TarTolData;
            if (ttdOther == null)   /* overlaps nulls too. */
                throw new ArgumentException("Object is not a TarTolData.");
            
            if (m_dActionTolerance != ttdOther.m_dActionTolerance)
                return false;
            if (m_dControlTolerance != ttdOther.m_dControlTolerance)
                return false;
            if (m_dTarget != ttdOther.m_dTarget)
                return false;
            return true;
        }
        
        public override string ToString()
        {
            return "TarTolData[target=" + Target + 
                ", actionTolerance=" + ActionTolerance +
                ", controlTolerance=" + ControlTolerance + "]";
        }

        #region ICloneable Members

        /// <summary>
        /// Copy this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Passes through the setters, which round again; values that are already rounded stay
            // the same.
            return new TarTolData(ActionTolerance, ControlTolerance, Target);
        }

        #endregion
    }
}
