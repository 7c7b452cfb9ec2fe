/*
 * Holds the values read from a calibration tile file: the plaque serial number and two arrays of
 * white reflectances, one non-polarized and one polarized. The array properties copy on both set
 * and get. As a result, neither the array a caller passes in nor the array it receives shares
 * storage with the struct's fields.
 */
namespace AlraLio.Utility.Capricorn
{
    public struct TCapricornCalibrationTileValues
    {
        private int mCalPlaqueSerialNumber;

        public int CalPlaqueSerialNumber
        {
            get { return mCalPlaqueSerialNumber; }
            set { mCalPlaqueSerialNumber = value; }
        }

        private double[] mWhiteNonPolarizedRefls;

        public double[] WhiteNonPolarizedRefls
        {
            get
            {
                double[] safeCopy;
                // A new struct has null arrays, so the getter returns null until the setter has
                // been called.
                if (mWhiteNonPolarizedRefls == null)
                {
                    safeCopy = null;
                    }
                else
                {
                    safeCopy =
                        (double[])mWhiteNonPolarizedRefls.Clone();
                }
                return safeCopy;
            }
            set
            {
                // Cloning here means later changes to the caller's array do not alter the stored
                // values.
                mWhiteNonPolarizedRefls =
                    (double[])value.Clone();
            }
        }

        private double[] mWhitePolarizedRefls;

        public double[] WhitePolarizedRefls
        {
            get
            {
                double[] safeCopy;
                if (mWhitePolarizedRefls == null)
                {
                    safeCopy = null;
                    }
                else
                {
                    safeCopy =
                        (double[])mWhitePolarizedRefls.Clone();
                }
                return safeCopy;
            }
            set
            {
                mWhitePolarizedRefls =
                    (double[])value.Clone();
            }
        }
    }
}
