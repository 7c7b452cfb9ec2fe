using ColorBar;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Interface provides to set information about a sheet on the job added for the instrument
    /// </summary>
    public interface ISetRecognitionInformation
    {
        /// <summary>
        /// Setters paired with the getters in IRecognitionInformation.
        /// </summary>
        void SetLockPatchIndex(uint patchIndex);
        void SetLockPatchXPosition(double lockPatchXPosition);
        void SetColorbarAlignment(EAlignment alignment);
    }

}
