using System;
using System.Collections.Generic;
using System.IO;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// Each file of the lighting folder ("Lighting" in the user data folder) is one lighting, named
    /// after the file: a spectral lighting in the colour spec list. Files added, removed, renamed or
    /// changed there add, remove or replace their lighting and publish ColorSpecAdded, -Removed or
    /// -Replaced. A context showing a removed lighting goes back to D50.
    /// </summary>
    [InjectedSingleton]
    public class LightingFolderWatcher : ILightingFolderWatcher
    {
        public const string LightingFolderName = "Lighting";

        private readonly IAppFileUtility _appFileUtility;
        private readonly IColorSpecListModel _colorSpecListModel;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IModelContextListModel _modelContextListModel;
        private readonly ILogger _logger;
        private readonly Dictionary<string, IColorSpec> _lightingsByFile = new Dictionary<string, IColorSpec>(StringComparer.OrdinalIgnoreCase);
        private FileSystemWatcher _watcher;

        public LightingFolderWatcher(IAppFileUtility appFileUtility, IColorSpecListModel colorSpecListModel, IEventAggregatorWrapper eventAggregator,
            IModelContextListModel modelContextListModel, ILogger logger)
        {
            _appFileUtility = appFileUtility;
            _colorSpecListModel = colorSpecListModel;
            _eventAggregator = eventAggregator;
            _modelContextListModel = modelContextListModel;
            _logger = logger;
        }

        public void StartWatchingLightingFiles()
        {
            string folderPath = _appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, LightingFolderName, true);
            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                AddLighting(filePath);
            }
            _watcher = new FileSystemWatcher(folderPath);
            _watcher.Created += (sender, e) => AddLighting(e.FullPath);
            _watcher.Deleted += (sender, e) => RemoveLighting(e.FullPath);
            _watcher.Changed += (sender, e) => ReplaceLighting(e.FullPath);
            _watcher.Renamed += (sender, e) =>
            {
                RemoveLighting(e.OldFullPath);
                AddLighting(e.FullPath);
            };
            _watcher.EnableRaisingEvents = true;
            _logger.InfoFormat("Watching lighting files in [{0}]", folderPath);
        }

        private static IColorSpec CreateLighting(string filePath)
        {
            return new ColorSpec(Path.GetFileNameWithoutExtension(filePath));
        }

        private void AddLighting(string filePath)
        {
            IColorSpec lighting = CreateLighting(filePath);
            lock (_lightingsByFile)
            {
                if (_lightingsByFile.ContainsKey(filePath) || !File.Exists(filePath))
                {
                    return;
                }
                _lightingsByFile.Add(filePath, lighting);
                _colorSpecListModel.ColorSpecs.Add(lighting);
            }
            _eventAggregator.Publish(new ColorSpecAddedEventPayload(lighting));
        }

        private void RemoveLighting(string filePath)
        {
            IColorSpec lighting;
            lock (_lightingsByFile)
            {
                if (!_lightingsByFile.TryGetValue(filePath, out lighting))
                {
                    return;
                }
                _lightingsByFile.Remove(filePath);
                _colorSpecListModel.ColorSpecs.Remove(lighting);
            }
            ReplaceSelectedLighting(lighting, ColorSpecListModel.DefaultD50ColorSpec);
            _eventAggregator.Publish(new ColorSpecRemovedEventPayload(lighting));
        }

        private void ReplaceLighting(string filePath)
        {
            IColorSpec oldLighting;
            IColorSpec lighting = CreateLighting(filePath);
            lock (_lightingsByFile)
            {
                if (!_lightingsByFile.TryGetValue(filePath, out oldLighting))
                {
                    return;
                }
                _lightingsByFile[filePath] = lighting;
                int index = _colorSpecListModel.ColorSpecs.IndexOf(oldLighting);
                _colorSpecListModel.ColorSpecs[index] = lighting;
            }
            ReplaceSelectedLighting(oldLighting, lighting);
            _eventAggregator.Publish(new ColorSpecReplacedEventPayload(lighting));
        }

        private void ReplaceSelectedLighting(IColorSpec oldLighting, IColorSpec newLighting)
        {
            ILightingSpecSelectionModel selection = _modelContextListModel.PrimaryContext.LightingSpecSelectionModel;
            if (selection.SelectedLightingSpec == oldLighting)
            {
                selection.SelectedLightingSpec = newLighting;
            }
        }
    }
}
