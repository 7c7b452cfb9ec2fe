namespace ATSIICore.Jobs
{
    /// <summary>
    /// Job Data Source interface
    /// Provides access to job data that lives in the database
    /// </summary>
    public interface IJobDataSource
    {
        /// <summary>
        /// Lock a job
        /// </summary>
        /// <param name="job"></param>
        void LockJob(IJobInfoDB job);

        /// <summary>
        /// Unlocks a job
        /// </summary>
        /// <param name="job"></param>
        void UnlockJob(IJobInfoDB job);

        /// <summary>
        /// Lock a job by job FID
        /// </summary>
        /// <param name="jobID"></param>
        void LockJob(int jobID);

        /// <summary>
        /// Unlock a job by job FID
        /// </summary>
        /// <param name="jobID"></param>
        void UnlockJob(int jobID);

        /// <summary>
        /// Delete a job
        /// </summary>
        /// <param name="job"></param>
        void DeleteJob(IJobInfoDB job);

        /// <summary>
        /// Delete a job by job FID
        /// </summary>
        /// <param name="jobID"></param>
        void DeleteJob(int jobID);

        /// <summary>
        /// Gets the job FID by project and job name
        /// </summary>
        /// <param name="strJobName"></param>
        /// <param name="strProjectName"></param>
        /// <returns></returns>
        IJobInfoDB GetIJobInfo(string strJobName, string strProjectName);

        /// <summary>
        /// Deletes a job by project and job name
        /// </summary>
        /// <param name="strProjectName"></param>
        /// <param name="strJobName"></param>
        void DeleteJob(string strProjectName, string strJobName);

        /// <summary>
        /// Function to determine if the current open job is only about density
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        bool IsJobDensityOnlyJob(IJobInfoDB job);

        /// <summary>
        /// Polarized mode is read and stored by job ID.
        /// </summary>
        bool GetPolarizedModeForAJob(int iJobID);

        void SetPolarizedModeForAJob(int iJobID, bool bIsPolarized);

        /// <summary>
        /// Renames by job ID; RenameProject matches on the project name.
        /// </summary>
        void RenameJob(int iJobID, string newJobName);

        void RenameProject(string projectName, string newProjectName);

        /// <summary>
        /// Standard type is stored per sheet side ID, not per job.
        /// </summary>
        void SetStandardType(int iSheetSideID, ATSIICore.Targets.EStandardType standardType);
    };
}
