using System;
using System.Collections.Generic;

namespace AlraLio.Utility
{
    /// <summary>
    /// Used to time certain operations - you set the time reference beforehand and it will print the difference when you run a profile.
    /// </summary>
    public static class TimeTracer
    {
        /// <summary>
        /// Static state shared by all callers and not locked, so traces from several threads mix
        /// their reference times.
        /// </summary>
        private static DateTime lastDateTime;
        private static Dictionary<int, DateTime> tracers;

        static TimeTracer()
        {
            tracers = new Dictionary<int, DateTime>(20);
            lastDateTime = DateTime.Now;
        }
        public static void ResetTime()
        {
            lastDateTime = DateTime.Now;
        }

        /// <summary>
        /// Each id has its own reference time; Trace with an id throws KeyNotFoundException unless
        /// ResetTime was called for that id first.
        /// </summary>
        public static void ResetTime(int guid)
        {
            tracers[guid] = DateTime.Now;
        }

        public static void Trace(String message)
        {
            // Prints the elapsed milliseconds since the last reset, then resets, so consecutive
            // traces measure each step separately.
            Console.WriteLine(message + ":  " + (long)DateTime.Now.Subtract(lastDateTime).TotalMilliseconds + "ms");
            ResetTime();
        }

        public static void Trace(String message, int guid)
        {
            Console.WriteLine(message + ":  " + (long)DateTime.Now.Subtract(tracers[guid]).TotalMilliseconds + "ms");
            ResetTime(guid);
        }
    }
}
