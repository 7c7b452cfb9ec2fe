namespace PrilaRo.Core.Config
{
    /// <summary>Contract of the PCM application-level model plug-ins (BasePcmAppLevelModel).</summary>
    public interface IBasePcmAppLevelModel
    {
    }
}

namespace PrilaRo.Core.Device
{
    /// <summary>Contract of the PCM device-level model plug-ins (BasePcmDeviceAppLevelModel).</summary>
    public interface IBasePcmDeviceAppLevelModel
    {
    }
}

namespace PrilaRo.Core.ImportExport
{
    using WelroLio.Core.ImportExport;

    /// <summary>Contract of PcmDefaultFileExtensionProvider.</summary>
    public interface IPcmDefaultFileExtensionProvider : IDefaultFileExtensionProvider
    {
    }
}
