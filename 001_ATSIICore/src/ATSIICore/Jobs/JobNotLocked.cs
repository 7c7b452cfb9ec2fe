using System;

namespace ATSIICore.Jobs
{
	/// <summary>
	/// A job lock that holds no lock on anything.
	/// </summary>
	public class JobNotLocked : IJobLock, IDisposable {
		/// <summary>
		/// Stands in where a lock is expected but none was taken; every member does nothing.
		/// </summary>
		public void Dispose() {}

		public void Unlock() {}

		public bool IsLocked {
			get {
				return false;
			}
		}
	}
}
