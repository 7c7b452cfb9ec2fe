using System.Data.SqlClient;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Provides access to the SpotColor information in the spot color table for the job database
    /// </summary>
    public interface IProfilingSpotColorDataSource
    {
        /// <summary>
        /// Add a spot color that belongs to the project table with ProjectFID
        /// </summary>
        /// <param name="trans">The database SqlTransaction object</param>
        /// <param name="nTargetFID">A pointer to the profiling target table that the item belongs to</param>
        /// <param name="clr">A SpotColor object</param>
        /// <returns>0 for Success, -1 for Fail</returns>
        int AddProfilingSpotColor( SqlTransaction trans, int nTargetFID, SpotColor clr );

        /// <summary>
        /// Gets an array of SpotColor object that belongs to the project with the ProjectFID
        /// </summary>
        /// <param name="trans">The database SqlTransaction object</param>
        /// <param name="nTargetFID">A pointer to the project that the item belongs to</param>
        /// <returns>An array of SpotColor object</returns>
        SpotColor[] GetProfilingSpotColors(SqlTransaction trans, int nTargetFID);

        /// <summary>
        /// Remove the color that belongs to the target ID
        /// </summary>
        /// <param name="trans">The database SqlTransaction object</param>
        /// <param name="nTargetFID">A pointer to the target that the item belongs to</param>
        void RemoveProfilingSpotColorByTargetID(SqlTransaction trans, int nTargetFID);
    }
}
