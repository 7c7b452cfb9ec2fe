namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides measurement printed image detection settings for a job
    /// </summary>
    public interface IMeasurementAlignmentDetectionSettings
    {
        /// <summary>
        /// Separate alignment checks for production mode and make-ready mode.
        /// </summary>
        bool VerifyAlignmentInProductionMode { get; set; }
        bool VerifyAlignmentInMakeReadyMode { get; set; }
    }
}
