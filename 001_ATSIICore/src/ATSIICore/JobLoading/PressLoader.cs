using System;

using PressInterface;

namespace ATSIICore.JobLoading
{
	/// <summary>
	/// Base for loaders that build a Press from a named entry in some data store.
	/// </summary>
	public abstract class PressLoader
	{
		protected PressLoader()
		{
		}
		
		/// <summary>
		/// Loads the press from the data store.
		/// </summary>
		/// <param name="strPressName">The name of the press to load.</param>
		/// <returns>The initialized press</returns>
		public abstract Press LoadPress(String strPressName);
	}
}
