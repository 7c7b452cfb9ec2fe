using System;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for ISplashScreen.
	/// </summary>
	public interface ISplashScreen
	{
		/// <summary>
		/// Write-only: the splash screen receives the current item and exposes nothing back.
		/// </summary>
		String CurrentItem
		{
			set;
		}
	}
}
