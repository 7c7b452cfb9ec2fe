namespace CxFLoader
{
    /// <summary>
    /// Callback for reporting the progress of a command to the user.
    /// </summary>
    public delegate void ProgressHandler(double progress, string info);
}
