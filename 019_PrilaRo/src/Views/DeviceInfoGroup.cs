using WelroLio.Core.Device;
using WelroLio.UI.Core;

namespace PrilaRo.Views
{
    /// <summary>
    /// Group of list info items whose items wrap devices.
    /// </summary>
    public class DeviceInfoGroup : ListInfoGroup<ListInfoItem<IDevice>>
    {
        public DeviceInfoGroup()
        {
        }
    }
}
