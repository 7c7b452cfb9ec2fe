using ATSIICore.TargetTolerance;

namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// Builds all the wide tolerance MVP classes.
    /// </summary>
    public class WideToleranceMVPBuilder : IWideToleranceMVPBuilder
    {
        #region IWideToleranceMVPBuilder Members

        /// <summary>
        /// Builds MVP classes for wide tolerance
        /// </summary>
        public void BuildWideToleranceMVP(IWideToleranceView view, IWideToleranceFactor wideToleranceFactor)
        {
            // The presenter is not kept here, so any wiring must happen inside its constructor.
            new WideTolerancePresenter(view, new WideToleranceModel(wideToleranceFactor));
        }

        #endregion
    }
}
