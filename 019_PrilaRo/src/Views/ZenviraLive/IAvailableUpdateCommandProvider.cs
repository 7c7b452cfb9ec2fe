namespace PrilaRo.Views.ZenviraLive
{
    using System.Windows.Input;

    /// <summary>
    /// Interface implemented by an object which can provide
    /// the list of commands to update Zenvira Live updates.
    /// </summary>
    public interface IAvailableUpdateCommandProvider
    {
        /// <summary>
        /// Gets the command to fire to check for Zenvira Live updates.
        /// </summary>
        ICommand CheckForZenviraLiveUpdatesCommand { get; }

        /// <summary>
        /// Gets the command to fire to update from a local XML file.
        /// </summary>
        ICommand ApplyUpdateFromLocalFileCommand { get; }

        /// <summary>
        /// Gets a value indicating whether or not the command to apply 
        /// an update from an XML response file is visible.
        /// </summary>
        bool IsApplyUpdateFromLocalFileVisible { get; }

        /// <summary>
        /// Gets the command to fire to apply cached response files.
        /// </summary>
        ICommand ApplyCachedResponseFilesCommand { get; }
    }
}
