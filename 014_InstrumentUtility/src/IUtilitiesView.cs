/*
 * Contract for the main utilities window. It is an IWin32Window, so it can be passed as the parent
 * that the IUtilityLauncher methods take. It raises one listener event per maintenance procedure
 * and exposes one write-only enable flag per procedure button.
 */
using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility
{
    public interface IUtilitiesView : IWin32Window
    {
        /// <summary>
        /// There are eight listener events without data, one for each procedure that the window can
        /// start.
        /// </summary>
        event GenericEventHandler TableTopUpdateListener;
        event GenericEventHandler WhiteCalibrationListener;
        event GenericEventHandler LaserAlignmentListener;
        event GenericEventHandler CleanLensListener;
        event GenericEventHandler CleanCalibrationTileListener;
        event GenericEventHandler LampReplacementListener;
        event GenericEventHandler HeadReplacementListener;
        event GenericEventHandler CalibrationTileReplacementListener;

        /// <summary>
        /// There are eight write-only enable flags, one per procedure event above, and the view
        /// gives no way to read them back.
        /// </summary>
        bool TableTopEnabled
        {
            set;
        }

        bool WhiteCalibrationEnabled
        {
            set;
        }

        bool LaserAlignmentEnabled
        {
            set;
        }

        bool CleanLensEnabled
        {
            set;
        }

        bool CleanCalibrationTileEnabled
        {
            set;
        }

        bool LampReplacementEnabled
        {
            set;
        }

        bool HeadReplacementEnabled
        {
            set;
        }

        bool CalTileReplacementEnabled
        {
            set;
        }
    }
}
