using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility
{
    /// <summary>
    /// Every launch takes an IWin32Window parent; IUtilitiesView implements that interface and can
    /// be passed directly.
    /// </summary>
    public interface IUtilityLauncher
    {
        // Method to launch the Calibrate Table Top Procedure.
        void LaunchCalibrateTableTopProcedure(IWin32Window parent);
        
        // Method to launch the Clean Measurement Lens Procedure.
        void LaunchCleanMeasurementLensProcedure(IWin32Window parent);
        
        // Method to launch the Replace Calibration Tile Procedure.
        void LaunchReplaceCalibrationTileProcedure(IWin32Window parent);
        
        // Method to launch the Clean Calibration Tile Procedure.
        void LaunchCleanCalibrationTileProcedure(IWin32Window parent);
        
        // Method to launch the Head Replacement Procedure.
        void LaunchHeadReplacementProcedure(IWin32Window parent);
        
        // Method to launch the Lamp Replacement Procedure.
        void LaunchLampReplacementProcedure(IWin32Window parent);

        // Method to launch the Laser Alignment Procedure.
        void LaunchLaserAlignmentProcedure(IWin32Window parent);

        // Method to launch the White Calibration Procedure.
        void LaunchWhiteCalibrationProcedure(IWin32Window parent);
    }
}
