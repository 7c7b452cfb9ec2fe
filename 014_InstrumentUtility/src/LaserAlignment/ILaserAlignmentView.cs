/*
 * View contract for the laser-alignment wizard. Navigation, exit and six scenario choices arrive
 * as events. The presenter sets write-only navigation flags and shows one page per step, and for
 * the last step a scenario list plus one instruction page per scenario.
 */
using AlraLio.Utility;

namespace InstrumentUtility.LaserAlignment
{
    public interface ILaserAlignmentView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler ExitProcedureEvent;
        /// <summary>
        /// Six scenario events, one for each ELaserAlignmentScenario member, each matching a
        /// Show…ScenarioInstructions method below.
        /// </summary>
        event GenericEventHandler LaserScenarioAboveEvent;
        event GenericEventHandler LaserScenarioBelowEvent;
        event GenericEventHandler LaserScenarioBeginningAboveEvent;
        event GenericEventHandler LaserScenarioBeginningBelowEvent;
        event GenericEventHandler LaserScenarioEndingAboveEvent;
        event GenericEventHandler LaserScenarioEndingBelowEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        bool NextActionVisible
        {
            set;
        }

        bool ExitActionVisible
        {
            set;
        }

        void UpdateControlButtonLayout();

        /// <summary>
        /// Unlike the flags, the selected scenario can be both read and written.
        /// </summary>
        ELaserAlignmentScenario SelectedLaserAdjustmentScenario
        {
            get;
            set;
        }

        void CloseLaserAlignmentProcedure();
        void ShowAdjustPaperStopsStep();
        void ShowPlaceSheetStep();
        void ShowPlaceHeadOnFirstPatchStep();
        void ShowPlaceMagnetsStep();
        void ShowPlaceHeadOnLastPatchStep();
        void ShowRepositionHeadOnFirstPatchStep();
        void ShowVerifyLaserAlignmentStep();
        void ShowRemoveAllenWrenchStep();
        void ShowDescribeAdjustmentPointsStep();
        void ShowLaserAdjustmentScenarios();
        void ShowLaserAboveScenarioInstructions();
        void ShowLaserBelowScenarioInstructions();
        void ShowLaserBeginningAboveScenarioInstructions();
        void ShowLaserBeginningBelowScenarioInstructions();
        void ShowLaserEndingAboveScenarioInstructions();
        void ShowLaserEndingBelowScenarioInstructions();
    }
}
