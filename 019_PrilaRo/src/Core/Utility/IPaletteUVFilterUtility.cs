/*
 * Checks whether a device suits a palette and picks the UV filter measurement condition for that
 * pairing.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;

namespace PrilaRo.Core.Utility
{
	public interface IPaletteUVFilterUtility
	{
		bool IsDeviceCompatibleWithPalette(IDevice device, IPalette palette);

		MeasurementUVFilters GetMeasurementConditionForDevice(IDevice device, IPalette palette);
	}
}
