using System.Threading;
using System.Globalization;

using AlraLio.Threading;
using AlraLio.Localization;


namespace AlraLio.Utility
{
	public class ThreadUtilityLocalCulture : AlraLio.Threading.ThreadUtility
	{
		private ThreadUtilityLocalCulture()
		{
		}

		/// <summary>
		/// Creates a thread and executes the CallbackFunction letting user specify the CultureInfo object which determines the culture
		/// for this thread
		/// </summary>
		public static Thread CreateAndStartThread (ThreadStart CallBackFunction, string strThreadName, ThreadPriority threadPriority, CultureInfo ci)
		{
			// The culture is set inside the delegate, so Thread.CurrentThread is the new thread,
			// and it is applied before the callback runs.
			return ThreadUtility.CreateAndStartThread(new ThreadStart(delegate { CultureManager.SetThreadCulture(ci, Thread.CurrentThread); CallBackFunction(); }), strThreadName, threadPriority);
		}

		/// <summary>
		/// Creates a thread and executes the CallBackFunction letting user specify the CultureInfo object which determines the culture
		/// for this thread
		/// </summary>
		public static Thread CreateAndStartThread (ThreadStart CallBackFunction, string strThreadName, CultureInfo ci)
		{
			// Same as the overload above, with normal priority.
			return CreateAndStartThread(CallBackFunction, strThreadName, ThreadPriority.Normal, ci);
		}
	}
}
