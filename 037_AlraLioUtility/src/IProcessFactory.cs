using System.Diagnostics;

namespace AlraLio.Utility
{
    /// <summary>
    /// Provides an interface to a process factory class.  This is mostly used for mock testing.
    /// </summary>
    public interface IProcessFactory
    {
        IProcess Create();
        /// <summary>
        /// This overload starts the file with no command-line arguments.
        /// </summary>
        ProcessStartInfo CreateStartInfo(string fileName);
        ProcessStartInfo CreateStartInfo(string fileName, string arguments);
    }
}
