using ColorBar;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Interface provides access to information about a sheet on the job added for the instrument
    /// </summary>
    public interface IRecognitionInformation : ISetRecognitionInformation, ISheetDeletedListener
    {
        /// <summary>
        /// Lock patch index and X position identify the reference patch on the sheet.
        /// </summary>
        uint LockPatchIndex { get; }
        double LockPatchXPosition { get; }

        EAlignment Alignment { get; }
    }

}
