/*
 * Guards the wide tolerance factor. Values outside 1.0 to 3.0 are rejected before being passed to
 * the underlying IWideToleranceFactor, while reads go straight through to it.
 */
using System;
using ATSIICore.TargetTolerance;

namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// A model that has ability to get and set the wide tolerance factor.
    /// </summary>
    public class WideToleranceModel : IWideToleranceModel
    {
        private const double MIN_VALUE = 1.0;
        private const double MAX_VALUE = 3.0;

        private IWideToleranceFactor m_wideToleranceFactor;

        /// <summary>
        /// A null factor is rejected at once, so later calls can use it without checks.
        /// </summary>
        public WideToleranceModel(IWideToleranceFactor wideToleranceFactor)
        {
            if (wideToleranceFactor == null)
            {
                throw new ArgumentNullException("wideToleranceFactor");
            }

            m_wideToleranceFactor = wideToleranceFactor;
        }

        public double GetMinValue()
        {
            return MIN_VALUE;
        }

        public double GetMaxValue()
        {
            return MAX_VALUE;
        }

        public void SetValue(double dValue)
        {
            // Both bounds are inclusive. 1.0 and 3.0 are stored, while 0.9 or 3.1 throw
            // ArgumentException and leave the factor unchanged.
            if (GetMinValue() > dValue)
            {
                throw new ArgumentException("dValue");
            }

            if (GetMaxValue() < dValue)
            {
                throw new ArgumentException("dValue");
            }
            
            m_wideToleranceFactor.SetWideTolerance(dValue);
        }

        public double GetValue()
        {
            return m_wideToleranceFactor.GetWideTolerance();
        }
    }
}
