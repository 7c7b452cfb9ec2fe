using System.ComponentModel;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// Delegate Definition for the AUI change event
    /// </summary>
    public delegate void AUIChangedEvent(string strAUI);

    /// <summary>
    /// Provides interface to the About view.
    /// </summary>
    public interface IAbout : ISynchronizeInvoke
    {
        /// <summary>
        /// Event that fires when the VisibleChanged event fires.
        /// </summary>
        event GenericEventHandler VisibleChangedEvent;

        /// <summary>
        /// Event that fires when the Register Press event fires.
        /// </summary>
        event GenericEventHandler RegisterRequestEvent;

        /// <summary>
        /// Event that fires when the AUI text changes on the About view.
        /// </summary>
        event GenericEventWithStringHandler AUIChangedEvent;

        /// <summary>
        /// Sets Application name to be displayed.
        /// </summary>
        string ApplicationName { set; }

        /// <summary>
        /// Sets Application Version to be displayed.
        /// </summary>
        string ApplicationVersion { set; }

        /// <summary>
        /// Sets AUI to be displayed.
        /// </summary>
        string AUI { set; }

        /// <summary>
        /// Sets Remaining Days to be displayed.
        /// </summary>
        string RemainingDays { set; }

        /// <summary>
        /// Sets License Status to be displayed.
        /// </summary>
        string LicenseStatus { set; }

        /// <summary>
        /// Sets whether or not the register information is visible.
        /// </summary>
        bool RegisterInformationVisible { set; }

        /// <summary>
        /// Sets whether or not the AUI txtbox can be Edited.
        /// </summary>
        bool AllowAUIEdit { set; }

        /// <summary>
        /// Sets whether or not the Register button is Visible.
        /// </summary>
        bool RegisterVisible { set; }

        /// <summary>
        /// Notify the user of an error.
        /// </summary>
        /// <param name="ex"></param>
        void BroadcastError(System.Exception ex);

        /// <summary>
        /// Show a generic message on the About screen.
        /// </summary>
        /// <param name="strMessage">message.</param>
        /// <param name="strTitle">title.</param>
        void ShowMessage(string strMessage, string strTitle);

        /// <summary>
        /// Toggles the visibility of the copyright label control
        /// </summary>
        /// <param name="show"></param>
        void ShowCopyright(bool show);
    }
}
