namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides access to the refls of paper on a job
    /// </summary>
    public interface IPaperRefls
    {
        /// <summary>
        /// Gets the refls of paper
        /// </summary>
        /// <returns>The refls of paper</returns>
        ColorData GetPaperColorData();
        /// <summary>
        /// bFront chooses the front or the back paper data.
        /// </summary>
        ColorData GetPaperColorData( bool bFront );

        /// <summary>
        /// Sets the refls if paper
        /// </summary>
        /// <param name="paperColorData">The refls from the beginning of the colorbar</param>
        void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData);

        /// <summary>
        /// Tests if the system should use the refls before the first patch
        /// </summary>
        /// <returns>Test result</returns>
        bool UsePaperBeforeFirstPatch();
    }
}
