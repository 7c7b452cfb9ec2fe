/*
 * Decides whether a job side qualifies for the G7 standard. IsStandard rejects early when G7 is
 * disabled in configuration, when the G7 utility reports density-only mode, or when the ink wells
 * fail the minimum-ink check for G7. It then requires the color bar to carry gray balance patches
 * of all three kinds: highlight range, highlight contrast and shadow contrast.
 */
using ATSIICore.Inks;
using ATSIICore.Targets;
using ColorBar;
using AlraLio.Collections;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Standards.G7
{
    public class G7JobDeterminer : IJobStandardDeterminer
    {
        private readonly G7Utility _g7Utility;
        private readonly IConfigurationSettings _configurationSettings;

        public G7JobDeterminer(G7Utility g7Utility, IConfigurationSettings configurationSettings)
        {
            _g7Utility = g7Utility;
            _configurationSettings = configurationSettings;

        }
        #region IJobStandardDeterminer Members

        public bool IsStandard(ATSIICore.Inks.InkWellsInterface inkWells, ColorBar.ColorBarDefinition colorBar, ATSIICore.Targets.TargetColor paper)
        {
            if (!_configurationSettings.IsG7Enabled())
                return false;

            if( _g7Utility.IsDensityOnly() )
                return false;

            if (!JobStandardDeterminerUtility.CheckMinimumNumberOfInks(inkWells, this.StandardType,
                G7Constants.MINIMUM_NUMBER_SOLID_G7_TARGETS))
            {
                return false;
            }

            Set tpatchSigSet = colorBar.GetTPatchSignaturesSet();
            bool grayHighlightRangeExists = false;
            bool grayMidtoneExists = false;
            bool grayShadowExists = false;
            // Because of the else-if chain, each signature counts toward at most one kind, tested
            // in the order highlight range, highlight contrast, shadow contrast. The loop stops as
            // soon as all three kinds are seen, and a bar missing any kind returns false.
            foreach (TPatchSignature sig in tpatchSigSet)
            {
                if (_g7Utility.IsGrayBalanceHighlightRange(sig))
                    grayHighlightRangeExists = true;
                else if (_g7Utility.IsGrayBalanceHighlightContrast(sig))
                    grayMidtoneExists = true;
                else if (_g7Utility.IsGrayBalanceShadowContrast(sig))
                    grayShadowExists = true;
                if (grayMidtoneExists && grayHighlightRangeExists && grayShadowExists)
                    return true;
            }
            return false;
        }

        public EStandardType StandardType
        {
            get { return EStandardType.G7; }
        }

        #endregion
    }
}
