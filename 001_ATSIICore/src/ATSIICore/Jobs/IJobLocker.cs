namespace ATSIICore.Jobs
{
    /// <summary>
    /// Used to obtain a job lock from job information
    /// </summary>
    public interface IJobLocker
    {
        /// <summary>
        /// Obtain a job lock for this job.  Client should always dispose the returned object.
        /// Being able to dispose of the locked object insures that the job will be unlocked even
        /// if there is an exception.
        /// </summary>
        /// <param name="jobInfo">The job to lock</param>
        /// <returns>A job lock object</returns>
        IJobLock Lock(IJobInfoDB jobInfo);

        /// <summary>
        /// Obtain a job lock for this job.  Client should always dispose the returned object.
        /// Being able to dispose of the locked object insures that the job will be unlocked even
        /// if there is an exception.
        /// </summary>
        /// <param name="jobInfo">The job to lock</param>
        /// <param name="reallyLock">
        /// This flag really determines whether the job will get locked by this object.  If this flag is
        /// false, then the job WILL NOT actually get locked.
        /// </param>
        /// <returns>AJob lock object</returns>
        IJobLock Lock(IJobInfoDB jobInfo, bool reallyLock);

    };
}
