using System.Runtime.InteropServices;

namespace AlraLio.Utility.Capricorn
{
    /// <summary>
    /// Sequential layout with Pack 1 fixes the struct's byte layout for marshalling, so field order
    /// and types must not change.
    /// </summary>
    public interface IXRCFileParser
    {
        /// <summary>
        /// The struct is returned by value, but its two arrays are shared references. When
        /// marshalled, each array must hold exactly 33 elements.
        /// </summary>
        TCapricornCalibrationTileValues ParseCapricornCalTileFile(string filePath);
    }

    /// <summary>
    /// Contains CalPlaque ID, along with all possible white tile values (non-polarized reflectance and white tile polarized).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCapricornCalibrationTileValues
    {
        /// <summary>
        /// Serial Number programmed into Capricorn SD on CalPlaque
        /// </summary>
        public int CalPlaqueSerialNumber;

        /// <summary>
        /// See article HMPermCalibration.doc in the doc directory for explanation of Refl_x_lsi_abs_Lam and
        /// white_pol_refl_Lam for their explanation and use
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public double[] WhiteNonPolarizedRefls;

        /// <summary>
        /// See article HMPermCalibration.doc in the doc directory for explanation of Refl_x_lsi_abs_Lam and
        /// white_pol_refl_Lam for their explanation and use
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public double[] WhitePolarizedRefls;
    }
}
