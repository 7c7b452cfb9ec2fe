using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;

namespace WelroLio.Core.ImportExport
{
    /// <summary>A colour value chosen for export, with the item it is bridged to (if any).</summary>
    public class ResolvedColorValue
    {
        public ResolvedColorValue(IColorValue colorValue, INamedBridgeItem bridgeToItem)
        {
            ColorValue = colorValue;
            BridgeToItem = bridgeToItem;
        }

        public IColorValue ColorValue { get; private set; }
        public INamedBridgeItem BridgeToItem { get; private set; }
    }

    /// <summary>
    /// Picks the colour values to export: those of the colour, or of its bridge colour when the
    /// export is of bridge colours, whose keys the export settings name.
    /// </summary>
    public interface IExportColorValueGetter
    {
        /// <summary>The first value to export, or null; name is the colour's export name.</summary>
        IColorValue GetColorValueByKey(IColor color, IPaletteExportSettings exportSettings, bool isMasterStandard, out string name);
        /// <summary>The values to export in the order of the settings; resolvedColor is the colour they belong to, or null.</summary>
        IList<ResolvedColorValue> GetColorValuesByKey(IColor color, IPaletteExportSettings exportSettings, bool isMasterStandard, out IColor resolvedColor, out string name);
    }

    [InjectedSingleton]
    public class ExportColorValueGetter : IExportColorValueGetter
    {
        public IColorValue GetColorValueByKey(IColor color, IPaletteExportSettings exportSettings, bool isMasterStandard, out string name)
        {
            IColor resolvedColor;
            ResolvedColorValue first = GetColorValuesByKey(color, exportSettings, isMasterStandard, out resolvedColor, out name).FirstOrDefault();
            return first == null ? null : first.ColorValue;
        }

        public IList<ResolvedColorValue> GetColorValuesByKey(IColor color, IPaletteExportSettings exportSettings, bool isMasterStandard, out IColor resolvedColor, out string name)
        {
            bool exportsBridgeColor = exportSettings.ColorExportType == ColorExportTypes.Bridge
                                      || exportSettings.ColorExportType == ColorExportTypes.BridgeProfilesOnly;
            resolvedColor = exportsBridgeColor ? color.BridgeColor : color;
            name = isMasterStandard && !string.IsNullOrEmpty(color.MasterStandardName) ? color.MasterStandardName : color.Name;

            List<ResolvedColorValue> values = new List<ResolvedColorValue>();
            if (resolvedColor == null)
            {
                return values;
            }
            foreach (ColorSpaceExportItem item in exportSettings.ColorSpaceItemsToExport)
            {
                IColorValue colorValue;
                if (item.ColorValueKey == null || !resolvedColor.ColorValues.TryGetValue(item.ColorValueKey, out colorValue))
                {
                    colorValue = resolvedColor.ColorValues.FirstOrDefault(value => value.ColorSpace == item.ColorSpace);
                }
                // A format's plain RGB (ColorSpaces.Rgb) is the colour's RGB value in any RGB space.
                if (colorValue == null && item.ColorSpace == ColorSpaces.Rgb)
                {
                    colorValue = resolvedColor.ColorValues.Rgb;
                }
                if (colorValue != null)
                {
                    values.Add(new ResolvedColorValue(colorValue, null));
                }
            }
            if (values.Count == 0)
            {
                resolvedColor = null;
            }
            return values;
        }
    }

    /// <summary>
    /// The name a colour is exported under.
    /// </summary>
    public interface IExportColorNameGetter
    {
        /// <summary>The name, without a leading "ZENVIRA " when shouldStripZenvira is set.</summary>
        string GetColorNameForExport(string name, ColorExportTypes colorExportType, bool isMasterStandard, bool shouldStripZenvira);
    }

    [InjectedSingleton]
    public class ExportColorNameGetter : IExportColorNameGetter
    {
        public string GetColorNameForExport(string name, ColorExportTypes colorExportType, bool isMasterStandard, bool shouldStripZenvira)
        {
            if (name != null && shouldStripZenvira && name.StartsWith(Palette.ZenviraNamePrefix, StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(Palette.ZenviraNamePrefix.Length).TrimStart();
            }
            return name;
        }
    }

    public interface IPaletteExportSettingsFactory
    {
        /// <summary>Settings exporting the main colours in the given colour spaces.</summary>
        IPaletteExportSettings Create(IPalette palette, IList<ColorSpaceExportItem> colorSpaceItemsToExport);
        /// <summary>Settings exporting every kind of colour value the palette's colours hold, with tints.</summary>
        IPaletteExportSettings CreateRetainAllOriginalColors(IPalette palette);
    }

    [InjectedSingleton]
    public class PaletteExportSettingsFactory : IPaletteExportSettingsFactory
    {
        public IPaletteExportSettings Create(IPalette palette, IList<ColorSpaceExportItem> colorSpaceItemsToExport)
        {
            PaletteExportSettings settings = new PaletteExportSettings { ColorExportType = ColorExportTypes.ExportAsMainColors };
            foreach (ColorSpaceExportItem item in colorSpaceItemsToExport)
            {
                settings.ColorSpaceItemsToExport.Add(item);
            }
            return settings;
        }

        public IPaletteExportSettings CreateRetainAllOriginalColors(IPalette palette)
        {
            PaletteExportSettings settings = new PaletteExportSettings
            {
                ColorExportType = ColorExportTypes.ExportAsMainColors,
                ShouldExportTints = true,
                ShouldReuseMatchingColorSpec = true
            };
            foreach (IColorValue colorValue in palette.Colors.SelectMany(color => color.ColorValues))
            {
                if (!settings.ColorSpaceItemsToExport.Any(item => item.ColorValueKey == colorValue.DefaultKey))
                {
                    settings.ColorSpaceItemsToExport.Add(new ColorSpaceExportItem(colorValue.ColorSpace, colorValue.DefaultKey));
                }
            }
            return settings;
        }
    }
}
