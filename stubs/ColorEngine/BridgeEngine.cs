// Stand-in for the product's native colour engine (not in the repo): the bridge colours of colours, worked out over
// LittleCMS (see LcmsColorEngine.cs). A colour's bridge colour is its CMYK through the bridge item's ICC profile (the
// default CMYK profile when the item has no profile file here), with the Lab that CMYK reproduces; it is out of the
// bridge item's gamut where that Lab is more than the tolerance's bridge threshold off.
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ColorUtility;
using WelroLio.Core.Config;
using WelroLio.Core.Interop;

namespace WelroLio.Core.Bridging
{
    public partial class BridgeUtility
    {
        public IBridgeInfoGenerator CreateBridgeInfoGenerator(BridgeConditionsSet bridgeConditions)
        {
            return new BridgeInfoGenerator(bridgeConditions);
        }
    }

    /// <summary>
    /// The bridge infos under one set of bridge conditions.
    /// </summary>
    public class BridgeInfoGenerator : IBridgeInfoGenerator
    {
        private readonly BridgeConditionsSet _bridgeConditions;

        public BridgeInfoGenerator(BridgeConditionsSet bridgeConditions)
        {
            _bridgeConditions = bridgeConditions;
        }

        /// <summary>
        /// A colour with no value the engine reads gets a bridge colour without values, out of gamut.
        /// </summary>
        public BridgeInfo GenerateAndAddBridgeInfo(IColor color, string bridgeInfoKey)
        {
            Color bridgeColor = new Color
            {
                Name = color.Name,
                ObjectId = color.ObjectId,
                PageNumber = color.PageNumber,
                PageOffset = color.PageOffset,
                PageDescription = color.PageDescription
            };
            BridgeInfo bridgeInfo = new BridgeInfo(bridgeColor) { IsOutOfGamut = true };
            double[] lab = LcmsColorEngine.GetLab(color, _bridgeConditions.LightingSpec);
            if (lab != null)
            {
                INamedBridgeItem bridgeItem = _bridgeConditions.BridgeItem;
                double[] reproducedLab;
                double[] cmyk = LcmsColorEngine.ToCmyk(lab, bridgeItem == null ? null : bridgeItem.FilePath, out reproducedLab);
                bridgeColor.ColorValues.Add(new ColorValueCmyk(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, cmyk));
                bridgeColor.ColorValues.Add(new ColorValueLab(ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec,
                    reproducedLab[0], reproducedLab[1], reproducedLab[2]));
                IDeltaETolerance tolerance = _bridgeConditions.Tolerance;
                bridgeInfo.IsOutOfGamut = tolerance != null && LcmsColorEngine.IsOutOfGamut(lab, reproducedLab, tolerance, tolerance.BridgeGamutThreshold);
            }
            color.BridgeInfos[bridgeInfoKey] = bridgeInfo;
            return bridgeInfo;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The bridged copy of a palette: a user-made bridge palette holding copies of its colours (with their bridge
    /// infos), bridged to the item of the palette's bridge conditions (else its own bridge item).
    /// </summary>
    [InjectedSingleton]
    public class BridgePaletteGenerator : IBridgePaletteGenerator
    {
        private readonly IPaletteFactory _paletteFactory;
        private readonly IColorFactory _colorFactory;

        public BridgePaletteGenerator(IPaletteFactory paletteFactory, IColorFactory colorFactory)
        {
            _paletteFactory = paletteFactory;
            _colorFactory = colorFactory;
        }

        public IPalette CreateBridgePalette(IPalette palette)
        {
            List<IColor> colors = new List<IColor>();
            foreach (IColor color in palette.Colors)
            {
                IColor copy = _colorFactory.CloneColor(color, palette.ObjectId);
                foreach (KeyValuePair<string, BridgeInfo> bridgeInfo in color.BridgeInfos)
                {
                    copy.BridgeInfos[bridgeInfo.Key] = bridgeInfo.Value;
                }
                colors.Add(copy);
            }
            IPalette bridgePalette = _paletteFactory.Create(palette.Name, PaletteOrigins.UserCustom, PaletteTypes.Bridge, colors);
            bridgePalette.CompanyName = palette.CompanyName;
            bridgePalette.Description = palette.Description;
            bridgePalette.Columns = palette.Columns;
            bridgePalette.ContextPaletteName = palette.Name;
            bridgePalette.ContextPaletteObjectId = palette.ObjectId;
            bridgePalette.OriginalPaletteObjectIds.Add(palette.ObjectId);
            bridgePalette.BridgeConditions = palette.BridgeConditions;
            bridgePalette.BridgeToItem = palette.BridgeConditions != null ? palette.BridgeConditions.BridgeItem : palette.BridgeToItem;
            bridgePalette.DisplayGamutConditions = palette.DisplayGamutConditions;
            return bridgePalette;
        }
    }

    /// <summary>
    /// Marks the bridge colours (of the colours' current bridge infos) that the bridge item reproduces more than the
    /// tolerance's bridge threshold off under the lighting.
    /// </summary>
    [InjectedSingleton]
    public class BridgeGamutUtility : IBridgeGamutUtility
    {
        public void SetIsBridgeColorOutOfGamut(IList<IColor> colors, BridgeGamutConditionsSet conditionsSet)
        {
            foreach (IColor color in colors)
            {
                BridgeInfo bridgeInfo;
                if (!color.HasBridgeInfoKey || !color.BridgeInfos.TryGetValue(color.BridgeInfoKey, out bridgeInfo))
                {
                    continue;
                }
                double[] lab = LcmsColorEngine.GetLab(color, conditionsSet.LightingSpec);
                double[] reproducedLab = LcmsColorEngine.GetLab(bridgeInfo.BridgeColor, null);
                bridgeInfo.IsOutOfGamut = lab == null || reproducedLab == null
                    || (conditionsSet.Tolerance != null && LcmsColorEngine.IsOutOfGamut(lab, reproducedLab, conditionsSet.Tolerance, conditionsSet.Tolerance.BridgeGamutThreshold));
            }
        }
    }
}
