using ATSIICore.Targets;

namespace ATSIICore.Jobs
{
    /* ---------------------------------------- */

    /// <summary>
    /// Provides paper information about a job
    /// </summary>
    public interface IPaperHolder
    {
        /// <summary>
        /// Gets the job paper
        /// </summary>
        /// <returns>The job paper</returns>
        TargetColor GetPaper();

        /// <summary>
        /// Gets the job paper back
        /// </summary>
        /// <returns>The job paper back</returns>
        TargetColor GetPaperBack();

        /// <summary>
        /// Gets the job paper front or paper info for first or only side.
        /// </summary>
        /// <returns>The job paper</returns>
        TargetColor GetPaperFront();

        /// <summary>
        /// Sets the job paper
        /// </summary>
        /// <param name="tcPaper">The job paper</param>
        void SetPaper(TargetColor tcPaper);

        /// <summary>
        /// Sets the job paper back
        /// </summary>
        /// <param name="tcPaper">The job paper back</param>
        void SetPaperBack(TargetColor tcPaper);

    }; // interface IPaperHolder

    /* ---------------------------------------- */
}
