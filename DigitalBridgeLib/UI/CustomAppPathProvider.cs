using WelroLio.Core.Config;

namespace WelroLio.Core.ImportExport
{
    /// <summary>
    /// Keeps the application folders the user chose for an application export plug-in in the
    /// plug-in's own path configuration in the user data folder (its CustomExportPaths), where the
    /// plug-in looks for its export folders.
    /// </summary>
    [InjectedSingleton]
    public class CustomAppPathProvider : ICustomAppPathProvider
    {
        private readonly IAppExportPluginPathConfigSerializer _pathConfigSerializer;

        public CustomAppPathProvider(IAppExportPluginPathConfigSerializer pathConfigSerializer)
        {
            _pathConfigSerializer = pathConfigSerializer;
        }

        private AppExportPluginPathConfig ReadConfig(IAppExportPlugin plugin)
        {
            return _pathConfigSerializer.Read(plugin.UniqueId, plugin.GetType().Assembly) ?? new AppExportPluginPathConfig();
        }

        public bool HasCustomPaths(IAppExportPlugin plugin)
        {
            return ReadConfig(plugin).CustomExportPaths.Count > 0;
        }

        public void AddCustomPath(IAppExportPlugin plugin, string folderPath)
        {
            AppExportPluginPathConfig config = ReadConfig(plugin);
            if (!config.CustomExportPaths.Contains(folderPath))
            {
                config.CustomExportPaths.Add(folderPath);
                _pathConfigSerializer.Write(plugin.UniqueId, config);
            }
        }

        public void RemoveCustomPaths(IAppExportPlugin plugin)
        {
            AppExportPluginPathConfig config = ReadConfig(plugin);
            config.CustomExportPaths.Clear();
            _pathConfigSerializer.Write(plugin.UniqueId, config);
        }
    }
}
