using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// Matches measured (extracted) colours against the context palette of the context's selected
    /// palette, on a worker thread. A colour matches the context palette colour nearest to it in
    /// ΔE2000 (the context's tolerance's lightness, chroma and hue factors, D50 L*a*b*) when that
    /// difference is within the tolerance's bridge threshold; the result palette then holds a copy
    /// of the palette colour carrying the measured colour's source data, otherwise the measured
    /// colour itself; with no palette selected, every colour comes back as it is. The callback gets
    /// the result palette and whether any colour matched.
    /// </summary>
    [InjectedSingleton]
    public class MatchExtractedColorsWorkerManager : IMatchExtractedColorsWorkerManager
    {
        private readonly IPaletteListModel _paletteListModel;
        private readonly IPaletteColorDataLoader _paletteColorDataLoader;
        private readonly IPaletteFactory _paletteFactory;
        private readonly IColorFactory _colorFactory;
        private readonly IDeltaEToleranceListModel _deltaEToleranceListModel;
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;

        public MatchExtractedColorsWorkerManager(IPaletteListModel paletteListModel, IPaletteColorDataLoader paletteColorDataLoader, IPaletteFactory paletteFactory,
            IColorFactory colorFactory, IDeltaEToleranceListModel deltaEToleranceListModel, IDelegateHelper delegateHelper, ILogger logger)
        {
            _paletteListModel = paletteListModel;
            _paletteColorDataLoader = paletteColorDataLoader;
            _paletteFactory = paletteFactory;
            _colorFactory = colorFactory;
            _deltaEToleranceListModel = deltaEToleranceListModel;
            _delegateHelper = delegateHelper;
            _logger = logger;
        }

        public void BeginMatching(IList<IColor> colors, IModelContext modelContext, Action<IPalette, bool> workComplete)
        {
            IPalette targetPalette = modelContext.SelectedPalette;
            IDeltaETolerance tolerance = modelContext.DeltaEToleranceSelectionModel.SelectedTolerance ?? _deltaEToleranceListModel.Tolerances.FirstOrDefault();
            _delegateHelper.BeginInvoke(() => Match(colors, targetPalette, modelContext, tolerance, workComplete));
        }

        private void Match(IList<IColor> colors, IPalette targetPalette, IModelContext modelContext, IDeltaETolerance tolerance, Action<IPalette, bool> workComplete)
        {
            IPalette contextPalette = targetPalette == null || string.IsNullOrEmpty(targetPalette.ContextPaletteObjectId) ? null : _paletteListModel.GetSystemPaletteWithId(targetPalette.ContextPaletteObjectId);
            if (contextPalette != null)
            {
                _paletteColorDataLoader.CheckColorsAreLoaded(contextPalette, modelContext, null, false, false);
            }

            List<IColor> resultColors = new List<IColor>();
            bool anyColorsMatched = false;
            foreach (IColor color in colors)
            {
                IColor match = contextPalette == null || tolerance == null ? null : FindMatch(color, contextPalette.Colors, tolerance);
                if (match == null)
                {
                    resultColors.Add(color);
                    continue;
                }
                IColor matchedColor = _colorFactory.CloneColor(match, contextPalette.ObjectId);
                matchedColor.SourceData = color.SourceData;
                resultColors.Add(matchedColor);
                anyColorsMatched = true;
                _logger.DebugFormat("Measured color matched [{0}] of [{1}]", match.Name, contextPalette.Name);
            }

            IPalette resultPalette = targetPalette == null ? _paletteFactory.Create(null, PaletteOrigins.Unknown, PaletteTypes.Unknown, resultColors)
                : _paletteFactory.Create(targetPalette.Name, targetPalette.PaletteOrigin, targetPalette.PaletteType, resultColors);
            workComplete(resultPalette, anyColorsMatched);
        }

        private static IColor FindMatch(IColor color, IEnumerable<IColor> paletteColors, IDeltaETolerance tolerance)
        {
            IColorValueLab lab = color.ColorValues.D50Lab;
            if (lab == null)
            {
                return null;
            }

            IColor bestColor = null;
            double bestDeltaE = double.MaxValue;
            foreach (IColor paletteColor in paletteColors.Where(candidate => candidate.ColorValues.HasD50Lab))
            {
                double deltaE = CalculateDeltaE2000(lab, paletteColor.ColorValues.D50Lab, tolerance);
                if (deltaE < bestDeltaE)
                {
                    bestDeltaE = deltaE;
                    bestColor = paletteColor;
                }
            }
            return bestDeltaE <= tolerance.BridgeGamutThreshold ? bestColor : null;
        }

        /// <summary>
        /// CIEDE2000 with the tolerance's parametric factors kL, kC, kH.
        /// </summary>
        private static double CalculateDeltaE2000(IColorValueLab lab1, IColorValueLab lab2, IDeltaETolerance tolerance)
        {
            double c1 = Math.Sqrt(lab1.A * lab1.A + lab1.B * lab1.B);
            double c2 = Math.Sqrt(lab2.A * lab2.A + lab2.B * lab2.B);
            double meanC7 = Math.Pow((c1 + c2) / 2.0, 7);
            double g = 0.5 * (1 - Math.Sqrt(meanC7 / (meanC7 + Math.Pow(25, 7))));
            double a1 = (1 + g) * lab1.A;
            double a2 = (1 + g) * lab2.A;
            double c1Prime = Math.Sqrt(a1 * a1 + lab1.B * lab1.B);
            double c2Prime = Math.Sqrt(a2 * a2 + lab2.B * lab2.B);
            double h1 = HueAngle(lab1.B, a1);
            double h2 = HueAngle(lab2.B, a2);

            double deltaL = lab2.L - lab1.L;
            double deltaC = c2Prime - c1Prime;
            double deltaHueAngle = 0;
            if (c1Prime * c2Prime != 0)
            {
                deltaHueAngle = h2 - h1;
                if (deltaHueAngle > 180)
                {
                    deltaHueAngle -= 360;
                }
                else if (deltaHueAngle < -180)
                {
                    deltaHueAngle += 360;
                }
            }
            double deltaH = 2 * Math.Sqrt(c1Prime * c2Prime) * Math.Sin(ToRadians(deltaHueAngle / 2));

            double meanL = (lab1.L + lab2.L) / 2;
            double meanCPrime = (c1Prime + c2Prime) / 2;
            double meanH = h1 + h2;
            if (c1Prime * c2Prime != 0)
            {
                meanH = Math.Abs(h1 - h2) <= 180 ? (h1 + h2) / 2 : (h1 + h2 < 360 ? (h1 + h2 + 360) / 2 : (h1 + h2 - 360) / 2);
            }
            double t = 1 - 0.17 * Math.Cos(ToRadians(meanH - 30)) + 0.24 * Math.Cos(ToRadians(2 * meanH))
                       + 0.32 * Math.Cos(ToRadians(3 * meanH + 6)) - 0.20 * Math.Cos(ToRadians(4 * meanH - 63));
            double deltaTheta = 30 * Math.Exp(-Math.Pow((meanH - 275) / 25, 2));
            double meanCPrime7 = Math.Pow(meanCPrime, 7);
            double rc = 2 * Math.Sqrt(meanCPrime7 / (meanCPrime7 + Math.Pow(25, 7)));
            double sl = 1 + 0.015 * Math.Pow(meanL - 50, 2) / Math.Sqrt(20 + Math.Pow(meanL - 50, 2));
            double sc = 1 + 0.045 * meanCPrime;
            double sh = 1 + 0.015 * meanCPrime * t;
            double rt = -Math.Sin(ToRadians(2 * deltaTheta)) * rc;

            double lightness = deltaL / (tolerance.LConstant * sl);
            double chroma = deltaC / (tolerance.CConstant * sc);
            double hue = deltaH / (tolerance.HConstant * sh);
            return Math.Sqrt(lightness * lightness + chroma * chroma + hue * hue + rt * chroma * hue);
        }

        private static double HueAngle(double b, double a)
        {
            if (a == 0 && b == 0)
            {
                return 0;
            }
            double angle = Math.Atan2(b, a) * 180 / Math.PI;
            return angle < 0 ? angle + 360 : angle;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
