using AlraLio.Utility;

namespace InstrumentUtility
{
    /// <summary>
    /// All properties are write-only, so the caller cannot read back message, progress or button
    /// state and must keep its own copy.
    /// </summary>
    public interface ILongTaskShower 
    {
        // Event and handler for the window to close.
        event GenericEventHandler CloseEvent;
        
        // Method to show the waiting window.
        void ShowLongTask();

        // Method to set the visibility of the close button.
        bool CloseVisible
        {
            // Write-only: the caller cannot query whether the close button is showing.
            set;
        }

        // Method to set the message in the progress window.
        string Message
        {
            set;
        }

        // Method to set the progress bar value in the progress window.
        int Progress
        {
            set;
        }

        // Method to close the window.
        void Close();
    }
}
