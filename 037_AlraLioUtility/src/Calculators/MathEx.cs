using System;

namespace AlraLio.Utility.Calculators
{
    /// <summary>
    /// Summary description for MathEx.
    /// </summary>
    public class MathEx
    {
        /// <summary>
        /// The protected constructor blocks direct instantiation; every member is static.
        /// </summary>
        protected MathEx()
        {
        }

        /// <summary>
        /// Returns null for null or empty input. With two or more items, every element must be
        /// non-null, and ties keep the earliest one.
        /// </summary>
        public static IComparable Min(IComparable[] dArray)
        {
            if ((dArray == null) || dArray.Length == 0)
            {
                return null;
            }
            else if (dArray.Length == 1)
            {
                return dArray[0];
            }
            else
            {
                // Starting from the first element means it is compared with itself once, which
                // changes nothing.
                IComparable dMin = dArray[0];
                foreach (IComparable d in dArray)
                {
                    if (d.CompareTo(dMin) < 0)
                        dMin = d;
                }
                return dMin;
            }
        }

        /// <summary>
        /// Same rules as Min, keeping the largest element instead.
        /// </summary>
        public static IComparable Max(IComparable[] dArray)
        {
            if ((dArray == null) || dArray.Length == 0)
            {
                return null;
            }
            else if (dArray.Length == 1)
            {
                return dArray[0];
            }
            else
            {
                IComparable dMax = dArray[0];
                foreach (IComparable d in dArray)
                {
                    if (d.CompareTo(dMax) > 0)
                        dMax = d;
                }
                return dMax;
            }
        }

        /// <summary>
        /// Finds the smallest circle difference, 0 - 360 considered circular, sign indicates increasing or decreasing
        /// </summary>
        public static double FindSmallestCircleDifferenceSigned(double d1, double d2)
        {
            double returnVal = MathEx.FindSmallestCircleDifference(d1, d2);
            // The result is negative when d1 lies behind d2 along the shorter way round, e.g.
            // (10, 20) gives -10, (10, 350) gives 20 and (350, 10) gives -20.
            if ((d1 < d2) != (Math.Abs(d1 - d2) > 180.0)) returnVal *= -1;

            return returnVal;
        }

        /// <summary>
        /// Finds the smallest circle difference, 0 - 360 considered circular
        /// </summary>
        public static double FindSmallestCircleDifference(double d1, double d2)
        {
            double dLarger = Math.Max(d1, d2);
            double dSmaller = Math.Min(d1, d2);
            // Both inputs must lie within 0 to 360 inclusive; anything outside that range throws.
            if (dLarger > 360.0) throw new ArgumentException("Input is too large");
            if (dSmaller < 0.0) throw new ArgumentException("Input is too small");

            double result = dLarger - dSmaller;

            // Past 180 the other way round the circle is shorter, e.g. 350 and 10 differ by 340,
            // so 20 is returned.
            if (result > 180.0) result = 360 - result;

            return result;

        }

        /// <summary>
        /// Rounds the specified value using the rules specified in the 
        /// "Needed Rounding Specification.doc".  
        /// When iDigits = 0, the method rounds to the ones position.  
        /// When iDigits = 1, the method rounds to the tenths position.
        /// When iDigits = 2, the method rounds to the hundredths position.
        /// And so forth.
        /// </summary>
        /// <param name="value">value to be rounded</param>
        /// <param name="iDigits">position to round to</param>
        /// <returns>rounded number</returns>
        public static double Round(double value, int iDigits)
        {
            // Zero is accepted and rounds to whole numbers.
            if (iDigits < 0) throw new ArgumentException("Must be > 0", "iDigits"); ;

            long iFactor = 0;
            if (iDigits == 0)
                iFactor = 1;
            else
                iFactor = (long)(Math.Pow(10, iDigits));

            double num1 = (value * iFactor);
            double num2 = (num1 - Math.Floor(num1));

            // Halves round toward positive infinity, e.g. 2.5 gives 3 and -2.5 gives -2 at zero
            // digits.
            if (num2 >= 0.5)
                return ((Math.Floor(num1) + 1) / iFactor);
            else
                return (Math.Floor(num1) / iFactor);
        }

        /// <summary>
        /// truncate a double by multiplying it by a certain amount, truncating it, and dividing it again
        /// multiplier is 10 to hundredths place, 100 for thousandths, etc
        /// </summary>
        public static double TruncateWithMultiplier(double value, int multiplier)
        {
            // The int cast drops the fraction toward zero, e.g. 1.239 with 100 gives 1.23 and
            // -1.239 gives -1.23. value times multiplier must fit in an int.
            int result = (int)(value * multiplier);
            return (double)result / multiplier;
        }

        /// <summary>
        /// Truncate a double using a 10-based decimal index, namely .01 = 2, .001 = 3, .0001 = 4, etc
        /// </summary>
        public static double Truncate(double value, int iDigits)
        {
            // Zero digits truncates to a whole number.
            if (iDigits < 0) throw new ArgumentException("Must be > 0", "iDigits");

            int multiplier;
            if (iDigits == 0)
            {
                multiplier = 1;
            }
            else
            {
                multiplier = (int)Math.Pow(10, iDigits);
            }
            return MathEx.TruncateWithMultiplier(value, multiplier);
        }
    }
}
