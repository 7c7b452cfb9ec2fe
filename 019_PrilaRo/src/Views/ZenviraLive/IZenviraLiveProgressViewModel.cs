namespace PrilaRo.Views.ZenviraLive
{
    using System.Windows.Input;
    using WelroLio.UI.Models;

    /// <summary>
    /// Interface implemented by the model that shows the user the progress of
    /// a Zenvira Live operation that collects results asynchrounously from the
    /// operation.
    /// </summary>
    public interface IZenviraLiveProgressViewModel : IHidableViewReferencingModel
    {
        /// <summary>
        /// Gets the string to use for the instructions to show to the user at the start of this
        /// operation.
        /// </summary>
        string Instructions { get; }

        /// <summary>
        /// Gets the string to use to show the current operation status.
        /// </summary>
        string StatusMessage { get; }

        /// <summary>
        /// Gets the progress that should be shown.
        /// </summary>
        double ProgressPercentage { get; }

        /// <summary>
        /// Gets a value indicating whether or not the progress indicator should
        /// show indetermiate progress.
        /// </summary>
        bool IsProgressIndeterminate { get; }

        /// <summary>
        /// Gets the command to fire to close the operation.
        /// </summary>
        ICommand CloseCommand { get; }
    }
}
