// Stand-in for the product's native colour engine (not in the repo): the display colours of colours, worked out over
// LittleCMS through sRGB (see LcmsColorEngine.cs). There are no per-display ICC profiles here: every display is sRGB.
using System.Collections.Generic;
using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Interop;

namespace WelroLio.Core.ColorUtility
{
    /// <summary>
    /// Counts the retains of each display's profile; the profile (sRGB for every display) is open for the engine's
    /// life, so a release closes nothing.
    /// </summary>
    [InjectedSingleton]
    public class DisplayProfileReferenceModel : IDisplayProfileReferenceModel
    {
        private readonly Dictionary<int, int> _retainCounts = new Dictionary<int, int>();

        public void RetainDisplayProfile(int displayIndex)
        {
            lock (_retainCounts)
            {
                int count;
                _retainCounts.TryGetValue(displayIndex, out count);
                _retainCounts[displayIndex] = count + 1;
            }
        }

        public void ReleaseDisplayProfile(int displayIndex)
        {
            lock (_retainCounts)
            {
                int count;
                if (_retainCounts.TryGetValue(displayIndex, out count) && count > 1)
                {
                    _retainCounts[displayIndex] = count - 1;
                }
                else
                {
                    _retainCounts.Remove(displayIndex);
                }
            }
        }
    }

    /// <summary>
    /// A colour's display RGB under the lighting, out of the display's gamut where showing it is more than the
    /// tolerance's display threshold off; a colour with no usable value gets none.
    /// </summary>
    [InjectedSingleton]
    public class DisplayColorChecker : IDisplayColorChecker
    {
        public void CheckForDisplayValues(IColor color, DisplayGamutConditionsSet conditionsSet)
        {
            double[] lab = LcmsColorEngine.GetLab(color, conditionsSet.LightingSpec);
            if (lab == null)
            {
                color.DisplayColorValues = null;
                return;
            }
            double[] shownLab;
            DisplayRgb displayRgb = LcmsColorEngine.ToDisplayRgb(lab, out shownLab);
            bool isOutOfGamut = conditionsSet.Tolerance != null
                && LcmsColorEngine.IsOutOfGamut(lab, shownLab, conditionsSet.Tolerance, conditionsSet.Tolerance.DisplayGamutThreshold);
            color.DisplayColorValues = new DisplayColorValues(displayRgb, isOutOfGamut);
        }
    }

    /// <summary>
    /// Works out the display values of a palette's colours, their tints and their bridge colours: all of them when the
    /// palette was last checked under other conditions, else those that have none.
    /// </summary>
    [InjectedSingleton]
    public class DisplayColorPaletteChecker : IDisplayColorPaletteChecker
    {
        private readonly IDisplayColorChecker _displayColorChecker;

        public DisplayColorPaletteChecker(IDisplayColorChecker displayColorChecker)
        {
            _displayColorChecker = displayColorChecker;
        }

        public void CheckForCurrentDisplayValues(IPalette palette, DisplayGamutConditionsSet conditionsSet)
        {
            DisplayGamutConditionsSet checkedConditions = palette.DisplayGamutConditions;
            bool isSameConditions = checkedConditions != null && checkedConditions.DisplayIndex == conditionsSet.DisplayIndex
                && checkedConditions.Tolerance == conditionsSet.Tolerance && checkedConditions.LightingSpec == conditionsSet.LightingSpec;
            foreach (IColor color in palette.Colors)
            {
                CheckColor(color, conditionsSet, isSameConditions);
                if (color.BridgeColor != null)
                {
                    CheckColor(color.BridgeColor, conditionsSet, isSameConditions);
                }
                foreach (IColor tint in color.Tints)
                {
                    CheckColor(tint, conditionsSet, isSameConditions);
                }
            }
            palette.DisplayGamutConditions = conditionsSet;
        }

        private void CheckColor(IColor color, DisplayGamutConditionsSet conditionsSet, bool isSameConditions)
        {
            if (!isSameConditions || color.DisplayColorValues == null)
            {
                _displayColorChecker.CheckForDisplayValues(color, conditionsSet);
            }
        }
    }
}
