/*
 * Builds a list info item for a device, given a palette and a measuring flag.
 */
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;
using WelroLio.UI.Core;

namespace PrilaRo.Core.Utility
{
	public interface IDeviceItemFactory
	{
		ListInfoItem<IDevice> GenerateDeviceInfoItem(IDevice device, IPalette palette, bool isMeasuring);
	}
}
