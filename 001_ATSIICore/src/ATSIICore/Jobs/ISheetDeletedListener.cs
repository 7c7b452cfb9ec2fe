namespace ATSIICore.Jobs
{
    /// <summary>
    /// Interface provides access to delete the information about a sheet on the job added for the instrument
    /// </summary>
    public interface ISheetDeletedListener
    {
        /// <summary>
        /// Called when a sheet is removed, so per-sheet recognition data can be dropped.
        /// </summary>
        void OnSheetDeleted(int sheetNumber);
    }

}
