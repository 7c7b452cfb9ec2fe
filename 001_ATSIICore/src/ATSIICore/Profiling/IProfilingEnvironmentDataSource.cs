using System.Data.SqlClient;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Provides access to the profiling environment information in the profiling environment table for the job database
    /// </summary>
    public interface IProfilingEnvironmentDataSource
    {
        /// <summary>
        /// Add a profiling environment item that belongs to the project with the ProjectFID property of the ProfilingEnvironmentItem class
        /// </summary>
        /// <param name="trans">The database SqlTransaction object</param>
        /// <param name="nProjectFID">A pointer to the project that the profiling environment item item belongs to</param>
        /// <param name="item">A ProfilingEnvironmentItem object</param>
        /// <returns>0 for Success, -1 for Fail</returns>
        int AddProfilingEnvironmentItem( SqlTransaction trans, int nProjectFID, ProfilingEnvironmentItem item );

        /// <summary>
        /// Get all the environment items that belongs to the project project ID
        /// </summary>
        /// <param name="nProjectFID">The project ID</param>
        /// <returns>The environment items that belongs to the project'</returns>
        ProfilingEnvironmentItem GetProfilingEnvironmentByProjectFID(int nProjectFID);
    }
}
