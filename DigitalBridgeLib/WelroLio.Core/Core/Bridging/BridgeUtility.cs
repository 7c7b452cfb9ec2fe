using System;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;

namespace WelroLio.Core.Bridging
{
    public interface IBridgeUtility
    {
        /// <summary>
        /// Attaches bridgeColor to color as its bridge colour (the colour it is reproduced with in
        /// the bridged space), named as the colour.
        /// </summary>
        void ApplyDefaultBridgeColor(IColor color, IColor bridgeColor, INamedBridgeItem bridgeToItem, IColorSpec colorSpec);
        /// <summary>A generator of colours' bridge infos under the bridge conditions (holding the colour engine's transform until disposed).</summary>
        IBridgeInfoGenerator CreateBridgeInfoGenerator(BridgeConditionsSet bridgeConditions);
    }

    /// <summary>
    /// Works out a colour's bridge colour under one set of bridge conditions and files it in the
    /// colour's bridge infos under the key.
    /// </summary>
    public interface IBridgeInfoGenerator : IDisposable
    {
        BridgeInfo GenerateAndAddBridgeInfo(IColor color, string bridgeInfoKey);
    }

    [InjectedSingleton]
    public partial class BridgeUtility : IBridgeUtility
    {
        public void ApplyDefaultBridgeColor(IColor color, IColor bridgeColor, INamedBridgeItem bridgeToItem, IColorSpec colorSpec)
        {
            bridgeColor.Name = color.Name;
            bridgeColor.PageNumber = color.PageNumber;
            bridgeColor.PageOffset = color.PageOffset;
            bridgeColor.PageDescription = color.PageDescription;
            color.BridgeColor = bridgeColor;
        }
    }

    public interface IBridgePaletteTypeLogic
    {
        /// <summary>A digital bridge becomes a Bridge palette; any other keeps the default origin and type.</summary>
        void SetPaletteNameAndType(IPalette palette, bool isDigitalBridge, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType);
    }

    [InjectedSingleton]
    public class BridgePaletteTypeLogic : IBridgePaletteTypeLogic
    {
        public void SetPaletteNameAndType(IPalette palette, bool isDigitalBridge, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType)
        {
            palette.PaletteOrigin = defaultPaletteOrigin;
            palette.PaletteType = isDigitalBridge ? PaletteTypes.Bridge : defaultPaletteType;
        }
    }
}
