namespace PrilaRo.Views.EasyExport
{
    /// <summary>
    /// Where EasyExport was launched from.
    /// </summary>
    public enum EasyExportLaunchOrigin
    {
        /// <summary>
        /// Default before a launch origin is assigned.
        /// </summary>
        NotSet,
        Startup,
        Welcome,
        Options
    }
}
