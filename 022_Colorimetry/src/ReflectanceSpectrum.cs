/*
 * Wraps exactly 36 spectral reflectance samples and rejects any other length; it keeps the
 * caller's array, so later edits to that array show through.
 */
using System;

namespace Colorimetry
{
    public class ReflectanceSpectrum
    {
        private double[] values;

        public ReflectanceSpectrum(double[] values)
        {
            if (values.GetLength(0) != 36)
            {
                throw new ArgumentException("Invalid nr of spectral values");
            }
            this.values = values;
        }

        public double[] Values
        {
            get { return values; }
        }


    }

}
