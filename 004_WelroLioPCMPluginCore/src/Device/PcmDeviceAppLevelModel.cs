/*
 * Provides the PCM device app-level model singleton; all of its behaviour comes from its base
 * class.
 */
using PrilaRo.Core.Device;
using WelroLio.Core.Config;

namespace WelroLio.PCM.Plugin.Core.Device
{
    [InjectedSingleton]
    public class PcmDeviceAppLevelModel : BasePcmDeviceAppLevelModel, IPcmDeviceAppLevelModel
    {
    }
}
