/*
 * Derives summary statistics for a job color result from its ActualValues: mean, minimum, maximum
 * and sample standard deviation, written back onto the same object; an empty list sets all four to
 * zero.
 */
using System;
using ATSIICore.Report;

namespace ATSIICore
{
    public class JobColorResultCalculator : IJobColorResultCalculator
    {
        #region IJobCalculator Members

        public void CalculateJobColorResultValuesFromActualValues(JobColorResult colorResult)
        {
            // Starting at the opposite extremes lets the first value replace both bounds.
            double minValue = double.MaxValue;
            double maxValue = double.MinValue;
            double meanValue = 0.0;
            if (colorResult.ActualValues.Count > 0)
            {
                foreach (var o in colorResult.ActualValues)
                {
                    // Each element is unboxed as Double, so the list must hold boxed doubles; a
                    // boxed int or float would throw InvalidCastException.
                    Double value = (Double) o;
                    meanValue += value;

                    if (value > maxValue)
                    {
                        maxValue = value;
                    }
                    if (value < minValue)
                    {
                        minValue = value;
                    }
                }
                meanValue = meanValue / colorResult.ActualValues.Count;
                double stdDevTotal = 0.0;
                foreach (var o in colorResult.ActualValues)
                {
                    Double value = (Double) o;
                    stdDevTotal += ((value - meanValue)*(value - meanValue));
                }
                // Sample deviation divides by Count - 1: for 2, 4, 6 the mean is 4, the squared
                // deviations sum to 8, 8 / 2 = 4, and the result is 2.
                double stdDev = Math.Sqrt(stdDevTotal/(colorResult.ActualValues.Count - 1));
                colorResult.AverageValue = meanValue;
                colorResult.MaximumActualValue = maxValue;
                colorResult.MinimumActualValue = minValue;
                colorResult.StandardDeviation = stdDev;
            }
            else
            {
                colorResult.AverageValue = 0.0;
                colorResult.MaximumActualValue = 0.0;
                colorResult.MinimumActualValue = 0.0;
                colorResult.StandardDeviation = 0.0;
            }
        }
        #endregion
    }
}
