using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;
using WelroLio.UI.ImportExport;
using WelroLio.UI.Models;

namespace WelroLio.Core.ImportExport.AppExport
{
    /// <summary>
    /// Runs a workflow on a worker thread: each step in turn exports every palette with the
    /// application export plug-in the step names, shown as one activity per export. A failed
    /// export ends the workflow unless its step ignores failures. The step's lighting option
    /// (resolved per palette) chooses which Lab and LCh values are written. Publishes
    /// WorkflowRunStatusChanged when the workflow starts and when it has ended.
    /// </summary>
    [InjectedSingleton]
    public class WorkflowRunner : IWorkflowRunner
    {
        private readonly IAppExportPluginProvider _appExportPluginProvider;
        private readonly IWorkflowColorSpecResolver _colorSpecResolver;
        private readonly IPaletteExportSettingsFactory _paletteExportSettingsFactory;
        private readonly IPaletteColorDataLoader _paletteColorDataLoader;
        private readonly IActivityModel _activityModel;
        private readonly IImageCache _imageCache;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;

        public WorkflowRunner(IAppExportPluginProvider appExportPluginProvider, IWorkflowColorSpecResolver colorSpecResolver,
            IPaletteExportSettingsFactory paletteExportSettingsFactory, IPaletteColorDataLoader paletteColorDataLoader, IActivityModel activityModel,
            IImageCache imageCache, IEventAggregatorWrapper eventAggregator, IDelegateHelper delegateHelper, ILogger logger)
        {
            _appExportPluginProvider = appExportPluginProvider;
            _colorSpecResolver = colorSpecResolver;
            _paletteExportSettingsFactory = paletteExportSettingsFactory;
            _paletteColorDataLoader = paletteColorDataLoader;
            _activityModel = activityModel;
            _imageCache = imageCache;
            _eventAggregator = eventAggregator;
            _delegateHelper = delegateHelper;
            _logger = logger;
        }

        public void BeginWorkflow(Workflow workflow, IPalette[] palettes)
        {
            _eventAggregator.Publish(new WorkflowRunStatusChangedEventPayload(true));
            _delegateHelper.BeginInvoke(() => RunWorkflow(workflow, palettes));
        }

        private void RunWorkflow(Workflow workflow, IPalette[] palettes)
        {
            try
            {
                _logger.InfoFormat("Running workflow [{0}] on {1} palette(s)", workflow.Name, palettes.Length);
                foreach (WorkflowStep step in workflow.Steps)
                {
                    if (!RunStep(step, palettes) && !step.ShouldIgnoreFailures)
                    {
                        _logger.ErrorFormat("Workflow [{0}] stopped at its step {1}", workflow.Name, step.PluginUniqueId);
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Workflow [{0}] failed:{1}{2}", workflow.Name, Environment.NewLine, exc);
            }
            finally
            {
                _eventAggregator.Publish(new WorkflowRunStatusChangedEventPayload(false));
            }
        }

        /// <summary>Exports every palette with the step's plug-in; false when one of them failed.</summary>
        private bool RunStep(WorkflowStep step, IPalette[] palettes)
        {
            IAppExportPlugin plugin = _appExportPluginProvider.VisibleAppExportPlugins.FirstOrDefault(candidate => candidate.UniqueId == step.PluginUniqueId);
            if (plugin == null)
            {
                _logger.ErrorFormat("No application export plug-in [{0}]", step.PluginUniqueId);
                return false;
            }
            bool succeeded = true;
            foreach (IPalette palette in palettes)
            {
                AppPluginExportActivityItem activityItem = new AppPluginExportActivityItem(plugin.DisplayName + ": " + palette.Name, _imageCache);
                _activityModel.AddAndShowActivityItem(activityItem);
                bool exported = false;
                try
                {
                    if (!palette.HasColors)
                    {
                        _paletteColorDataLoader.CheckColorsAreLoaded(palette, null, null, plugin.AreTintsRequired, false);
                    }
                    exported = plugin.ExportPalette(palette, CreateExportSettings(palette, step, plugin), null, activityItem);
                }
                catch (Exception exc)
                {
                    _logger.ErrorFormat("Export of {0} with {1} failed:{2}{3}", palette.Name, plugin.UniqueId, Environment.NewLine, exc);
                }
                activityItem.Complete(exported);
                succeeded &= exported;
                if (!exported && !step.ShouldIgnoreFailures)
                {
                    break;
                }
            }
            return succeeded;
        }

        /// <summary>
        /// All of the palette's colour values, those in the colour spaces the plug-in writes first
        /// (in its order; any RGB value counts for RGB); without the Lab and LCh values of other
        /// lightings when the step names a lighting the palette holds such values for.
        /// </summary>
        private IPaletteExportSettings CreateExportSettings(IPalette palette, WorkflowStep step, IAppExportPlugin plugin)
        {
            IPaletteExportSettings settings = _paletteExportSettingsFactory.CreateRetainAllOriginalColors(palette);
            WorkflowStepOption lightingOption = step.GetOptionByKey(WorkflowStep.LightingSpecNameOptionKey);
            IColorSpec lighting = lightingOption == null || string.IsNullOrEmpty(lightingOption.Value) ? null : _colorSpecResolver.ResolveColorSpec(palette, lightingOption.Value);
            Dictionary<string, IColorValue> valuesByKey = new Dictionary<string, IColorValue>();
            foreach (IColorValue value in palette.Colors.SelectMany(color => color.ColorValues))
            {
                valuesByKey[value.DefaultKey] = value;
            }
            bool hasValuesUnderLighting = lighting != null && valuesByKey.Values.Any(value => IsLabOrLch(value.ColorSpace) && lighting.Equals(value.ColorSpec, false));
            IList<ColorSpaces> supportedColorSpaces = plugin.SupportedColorSpaces;
            List<ColorSpaceExportItem> items = settings.ColorSpaceItemsToExport
                .Where(item => !hasValuesUnderLighting || !IsLabOrLch(item.ColorSpace) || lighting.Equals(valuesByKey[item.ColorValueKey].ColorSpec, false))
                .OrderBy(item => GetSupportedIndex(supportedColorSpaces, item.ColorSpace))
                .ToList();
            settings.ColorSpaceItemsToExport.Clear();
            foreach (ColorSpaceExportItem item in items)
            {
                settings.ColorSpaceItemsToExport.Add(item);
            }
            return settings;
        }

        private static bool IsLabOrLch(ColorSpaces colorSpace)
        {
            return colorSpace == ColorSpaces.Lab || colorSpace == ColorSpaces.Lch;
        }

        private static bool IsRgb(ColorSpaces colorSpace)
        {
            return colorSpace == ColorSpaces.Rgb || colorSpace == ColorSpaces.Srgb;
        }

        private static int GetSupportedIndex(IList<ColorSpaces> supportedColorSpaces, ColorSpaces colorSpace)
        {
            for (int index = 0; index < supportedColorSpaces.Count; index++)
            {
                if (supportedColorSpaces[index] == colorSpace || (IsRgb(supportedColorSpaces[index]) && IsRgb(colorSpace)))
                {
                    return index;
                }
            }
            return int.MaxValue;
        }
    }
}
