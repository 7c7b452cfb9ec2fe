namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// Callback that returns whether to show the main screen after easy export.
    /// </summary>
    /// <param name="shouldShowMainScreen">whether to show the main screen</param>
    public delegate void EasyExportLaunchCompletedDelegate(bool shouldShowMainScreen);

    /// <summary>
    /// Interface for launching easy export on startup or from the options.
    /// </summary>
    public interface IEasyExportLauncher
    {
        /// <summary>
        /// Begin showing easy export, running callbacks when complete.
        /// </summary>
        void BeginShowEasyExportAtStartup(EasyExportLaunchCompletedDelegate finishDelegate);
    }
}
