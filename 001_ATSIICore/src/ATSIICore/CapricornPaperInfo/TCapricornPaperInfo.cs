/*
 * Holds one paper measurement record in a fixed native layout of packed doubles, fixed-length
 * arrays and a calibration-space tag. The constructor checks the array lengths through
 * CheckArguments before it stores anything, so a record built through it matches the marshaled
 * sizes. Equals compares the arrays through Compare.ArrayOneDimension and the scalars with ==. The
 * == and != operators route through the typed Equals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// CapricornPaperInfo record.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct TCapricornPaperInfo
    {
        /// <summary>
        /// Pack = 1 leaves no padding between fields, so the native block is 79 doubles (31 + 13 +
        /// 3 + 16 + 16, or 632 bytes) followed by MeasuredCalSpaceType. The SizeConst values are
        /// the same lengths that CheckArguments enforces.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public double[] PaperUVExcludedData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public double[] PaperNarrowbandLEDData;
        public double PaperWidebandBlueLEDData;
        public double PaperWidebandGreenLEDData;
        public double PaperWidebandRedLEDData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public double[] FactoryUVCalibrationData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public double[] UserOffsetUVCalibrationData;
        public TMeasuredCalSpaceType MeasuredCalSpaceType;

        public TCapricornPaperInfo(double[] uvExcludedData, double[] narrowBandLEDData, 
            double widebandBlueLED, double widebandGreenLED, double widebandRedLED, 
            double[] factoryUVCalData, double[] userOffsetUVCalData, 
            TMeasuredCalSpaceType measuredCalSpaceType)
        {
            // Validation runs before any field is set, so a wrong length throws ArgumentException
            // naming that parameter and no record is produced. A null array throws
            // NullReferenceException from the Count read instead.
            CheckArguments(uvExcludedData, narrowBandLEDData, factoryUVCalData, userOffsetUVCalData);

            // The caller's array references are stored, not copies, so later writes to those
            // arrays change this record and its equality.
            PaperUVExcludedData = uvExcludedData;
            PaperNarrowbandLEDData = narrowBandLEDData;
            PaperWidebandBlueLEDData = widebandBlueLED;
            PaperWidebandGreenLEDData = widebandGreenLED;
            PaperWidebandRedLEDData = widebandRedLED;
            FactoryUVCalibrationData = factoryUVCalData;
            UserOffsetUVCalibrationData = userOffsetUVCalData;
            MeasuredCalSpaceType = measuredCalSpaceType;
        }

        public override bool Equals(object obj)
        {
            // The exact-type test rejects null and every other type, including other boxed
            // structs, before the unboxing cast.
            if (obj != null && obj.GetType() == typeof(TCapricornPaperInfo))
            {
                return Equals((TCapricornPaperInfo)obj);
            }

            return false;
        }

        public bool Equals(TCapricornPaperInfo other)
        {
            // The wideband values are compared with ==, so a NaN in either record makes it unequal
            // even to its own copy. The && chain stops at the first mismatch, so the array
            // comparisons after it are skipped.
            return
                   Compare.ArrayOneDimension(other.PaperUVExcludedData, PaperUVExcludedData) &&
                   Compare.ArrayOneDimension(other.PaperNarrowbandLEDData, PaperNarrowbandLEDData) &&
                   other.PaperWidebandBlueLEDData == PaperWidebandBlueLEDData &&
                   other.PaperWidebandGreenLEDData == PaperWidebandGreenLEDData &&
                   other.PaperWidebandRedLEDData == PaperWidebandRedLEDData &&
                   other.MeasuredCalSpaceType == MeasuredCalSpaceType &&
                   Compare.ArrayOneDimension(other.FactoryUVCalibrationData, FactoryUVCalibrationData) &&
                   Compare.ArrayOneDimension(other.UserOffsetUVCalibrationData, UserOffsetUVCalibrationData);
        }

        public override int GetHashCode()
        {
            // Each step folds in one field as result * 397 ^ fieldHash, and unchecked lets the
            // multiply wrap on overflow instead of throwing in a checked build. For example, field
            // hashes 2 then 3 give 2, then 794 ^ 3 = 793.
            unchecked
            {
                // A null array, as in default(TCapricornPaperInfo), contributes 0 rather than
                // throwing.
                int result = (PaperUVExcludedData != null ? PaperUVExcludedData.GetHashCode() : 0);
                result = (result * 397) ^ (PaperNarrowbandLEDData != null ? PaperNarrowbandLEDData.GetHashCode() : 0);
                result = (result * 397) ^ PaperWidebandBlueLEDData.GetHashCode();
                result = (result * 397) ^ PaperWidebandGreenLEDData.GetHashCode();
                result = (result * 397) ^ PaperWidebandRedLEDData.GetHashCode();
                result = (result * 397) ^ MeasuredCalSpaceType.GetHashCode();
                result = (result * 397) ^ (FactoryUVCalibrationData != null ? FactoryUVCalibrationData.GetHashCode() : 0);
                result = (result * 397) ^ (UserOffsetUVCalibrationData != null ? UserOffsetUVCalibrationData.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Both operators take the struct by value and call the typed Equals overload, so no boxing
        /// occurs.
        /// </summary>
        public static bool operator ==(TCapricornPaperInfo left, TCapricornPaperInfo right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(TCapricornPaperInfo left, TCapricornPaperInfo right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Check the following lengths:
        ///  uvExcludedData        ( 31 )
        ///  narrowBandLEDData     ( 13 )
        ///  factoryUVCalData      ( 16 )
        ///  userOffsetUVCalData   ( 16 )
        /// </summary>
        private static void CheckArguments(
            ICollection<double> uvExcludedData,
            ICollection<double> narrowBandLEDData,
            ICollection<double> factoryUVCalData,
            ICollection<double> userOffsetUVCalData)
        {
            // Counts are checked in parameter order, so when several arrays are wrong the
            // exception names the first one.
            if (uvExcludedData.Count != 31)
            {
                throw new ArgumentException("invalid length", "uvExcludedData");
            }
            if (narrowBandLEDData.Count != 13)
            {
                throw new ArgumentException("invalid length", "narrowBandLEDData");
            }
            if (factoryUVCalData.Count != 16)
            {
                throw new ArgumentException("invalid length", "factoryUVCalData");
            }
            if (userOffsetUVCalData.Count != 16)
            {
                throw new ArgumentException("invalid length", "userOffsetUVCalData");
            }
        }
    }
}
