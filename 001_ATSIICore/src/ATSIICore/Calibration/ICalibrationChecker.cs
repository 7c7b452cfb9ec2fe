using System.Windows.Forms;

using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Devices;
using AlraLio.Utility.Logging;
using ATSIICore.Calibration;

using AlraLio.Dsm.Capricorn;

namespace ATSIICore.Calibration
{
	/// <summary>
	/// Returns a bool from the calibration check.
	/// </summary>
	public interface ICalibrationChecker
	{
		bool CheckForCalibration();
	}
}
