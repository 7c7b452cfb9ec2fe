using System.Globalization;
using PrilaRo.Core.Config;
using WelroLio.Core.Config;

namespace WelroLio.PCM.Plugin.Core.Config
{
    /// <summary>Contract of PcmAppLevelModel.</summary>
    public interface IPcmAppLevelModel : IBasePcmAppLevelModel
    {
    }

    /// <summary>Contract of PcmAppProtocolHandler.</summary>
    public interface IPcmAppProtocolHandler : IBasePcmAppProtocolHandler
    {
    }

    /// <summary>Sets the language of the plug-in's strings.</summary>
    public interface IPcmResourceCultureConfigurator
    {
        void Configure(CultureInfo culture);
    }
}

namespace WelroLio.PCM.Plugin.Core.Device
{
    using PrilaRo.Core.Device;

    /// <summary>Contract of PcmDeviceAppLevelModel.</summary>
    public interface IPcmDeviceAppLevelModel : IBasePcmDeviceAppLevelModel
    {
    }
}
