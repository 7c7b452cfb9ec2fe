using System.Data.SqlClient;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Provides access to the profiling option information in the profiling option table for the job database
    /// </summary>
    public interface IProfilingOptionsDataSource
    {
        /// <summary>
        /// Add a profiling options item that belongs to the project with the ProjectFID property of the ProfilingOptionsItem class
        /// </summary>
        /// <param name="trans">The database SqlTransaction object</param>
        /// <param name="nProjectFID">A pointer to the project that the profiling options item item belongs to</param>
        /// <param name="item">A ProfilingOptionsItem object</param>
        /// <returns>0 for Success, -1 for Fail</returns>
        int AddProfilingOptionsItem( SqlTransaction trans, int nProjectFID, ProfilingOptionsItem item );

        /// <summary>
        /// Get the profiling options item that belongs to the project project ID
        /// </summary>
        /// <param name="nProjectFID">The project ID</param>
        /// <returns>The environment items that belongs to the project'</returns>
        ProfilingOptionsItem GetProfilingOptionsByProjectFID(int nProjectFID);
    }
}
