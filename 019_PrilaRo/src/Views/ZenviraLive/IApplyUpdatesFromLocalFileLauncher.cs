namespace PrilaRo.Views.ZenviraLive
{
    /// <summary>
    /// Interface for the object used to launch a UI to choose a local file to update from.
    /// </summary>
    public interface IApplyUpdatesFromLocalFileLauncher
    {
        /// <summary>
        /// Method called to prompt the user to choose a file for a Zenvira Live update.
        /// </summary>
        void PromptToApplyUpdateFromLocalFile();

        /// <summary>
        /// Method called to prompt the user to choose cached response files for a Zenvira Live update.
        /// </summary>
        void PromptToApplyCachedResponseFiles();
    }
}
