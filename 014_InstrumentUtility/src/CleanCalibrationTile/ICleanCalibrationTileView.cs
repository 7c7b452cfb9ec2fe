/*
 * View contract for the tile-cleaning wizard: it raises next, previous and exit events, takes
 * write-only navigation and exit-visibility flags, shows one page per cleaning step and closes
 * itself.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CleanCalibrationTile
{
    public interface ICleanCalibrationTileView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler ExitProcedureEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        bool ExitActionVisible
        {
            set;
        }

        void ShowOpenProtectiveCoverStep();
        void ShowCleanTileStep();
        void ShowCloseProtectiveCoverStep();
        void CloseCleanCalibrationTileProcedure();
    }
}
