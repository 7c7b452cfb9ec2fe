using System;
using System.Diagnostics;

namespace AlraLio.Utility.Diagnostics
{
    /// <summary>
    /// implements uniq app.
    /// </summary>
    public class UniqueAppEnforcer
    {
        /// <summary>
        /// checks for 'this' application to be unique. if not, bring other app to front, and end itself.
        /// </summary>
        public static void BringOtherToFrontAndExitIfNotUnique()
        {
            // Only a process with the same name, a different Id and the same executable path
            // counts as another copy, so same-named programs from other folders are ignored.
            Process myProcess = Process.GetCurrentProcess();
            string strMyProcessName = myProcess.ProcessName;

            //get other processes
            Process[] oprocessList = Process.GetProcesses();

            foreach (Process process in oprocessList)
            {
                if (process.ProcessName == strMyProcessName &&
                    process.Id != myProcess.Id &&
                    IsSameExecutable(process, myProcess))
                {
                    //attempt to bring the other process to the front.
                    ProcessUtility prcUlti = new ProcessUtility();
                    prcUlti.SetForegroundWindow(process);

                    // Exits as soon as the first other copy has been brought forward; the
                    // remaining processes are not examined.
                    Environment.Exit(0);
                }
            }
        }

        private static bool IsSameExecutable(Process process, Process myProcess)
        {
            try
            {
                return process.MainModule.FileName == myProcess.MainModule.FileName;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
