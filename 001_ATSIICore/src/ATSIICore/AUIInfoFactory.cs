using AlraLio.Utility;
using AlraLio.AUI;
using AlraLio.Utility.AUI;
using AlraLio.ATSIICore.Installer;

namespace ATSIICore
{
	/// <summary>
	/// Class handles creating AUIInfo for ATSII/Belrero/Belrero ITX
	/// </summary>
	public class AUIInfoFactory
	{
		/// <summary>
		/// Gets the AUI info for the application.
		/// </summary>
		/// <returns></returns>
		public virtual IAUIInfo GetAUIInfo(InstallInfo installInfo, AUIUtility auiUtility)
		{
			// Belrero applications also write their AUI string back into installInfo; others use
			// the product code unchanged.
			if (auiUtility.IsBelreroApplication())
			{
				installInfo.AUI = GetBelreroAUIString(auiUtility, auiUtility.GetBelreroApplicationLevel());
				return new BelreroAUIInfo(auiUtility.GetBelreroApplicationLevel());
			}
			else
			{
				return new AUIInfo(installInfo.ProductCode);
			}
		}

		/// <summary>
		/// Get the return AUI Info
		/// </summary>
		/// <param name="auiUtility">The app utility</param>
		/// <param name="iAppLevel">The Belrero app level</param>
		/// <returns>The Belrero AUI string</returns>
		private static string GetBelreroAUIString(AUIUtility auiUtility, int iAppLevel)
		{
			string strBelreroAUI;

			if (auiUtility.IsBelreroITX())
			{
				// The app level is appended after "00", e.g. level 3 gives
				// "2246-1000-0000-0000-003".
				strBelreroAUI = string.Format("{0}000-0000-0000-00{1}", "2246-1", iAppLevel);
			}
			else
			{
				strBelreroAUI = string.Format("{0}000-0000-0000-00{1}", "2223-1", iAppLevel);
			}
			return strBelreroAUI;
		}
	}
}
