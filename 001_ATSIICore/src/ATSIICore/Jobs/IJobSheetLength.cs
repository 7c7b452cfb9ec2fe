namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides sheet length information about a job
    /// </summary>
    public interface IJobSheetLength
    {
        /// <summary>
        /// Sets the sheet length
        /// </summary>
        /// <param name="dSheetLength">The sheet length</param>
        void SetSheetLength(double dSheetLength);

        /// <summary>
        /// Gets the sheet length
        /// </summary>
        /// <returns>The sheet length</returns>
        double GetSheetLength();
    };
}
