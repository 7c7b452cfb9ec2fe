/*
 * Pairs an LED state with a software-control flag in a byte-packed, declaration-ordered layout for
 * native interop.
 */
using System.Runtime.InteropServices;

namespace ATSIICore.Measurement.Capricorn
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TLEDSettings
	{
		public bool SoftwareControl;
		public ELEDState LEDState;

		public TLEDSettings(ELEDState ledState, bool softwareControl)
		{
			LEDState = ledState;
			SoftwareControl = softwareControl;
		}
	}
}
