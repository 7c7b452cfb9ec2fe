/*
 * Wraps a system process: callers set StartInfo, call Start or StartAndWait, then read ExitCode or
 * the window handles, or handle the Exited event.
 */
using System;
using System.Diagnostics;

namespace AlraLio.Utility
{
    public interface IProcess
    {
        #region Public Properties
        
        ProcessStartInfo StartInfo { get; set; }
        int ExitCode { get; }
        IntPtr Handle { get; }
        bool EnableRaisingEvents { set; }
        IntPtr MainWindowHandle { get; }

        #endregion

        #region Public Methods
        void Start();
        void StartAndWait();
        #endregion

        void Refresh();
        event GenericEventHandler Exited;
    }
}
