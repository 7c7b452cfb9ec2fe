/*
 * Holds one process-wide flag that chooses actual or difference mode. SetActual and SetDifference
 * switch it, and GetString maps it to a localized label from the core resource bundle.
 */
namespace ATSIICore
{
	/// <summary>
	/// Summary description for ActualDifferenceStatusContainer.
	/// </summary>
	public class ActualDifferenceStatusContainer
	{
		protected static bool m_bIsActual;

		public static bool IsActual()
		{
			return m_bIsActual;
		}
   
		public static void SetActual()
		{
			m_bIsActual = true;
		}
		
		public static void SetDifference()
		{
			m_bIsActual = false;
		}

		public static string GetString()
		{
			if(ActualDifferenceStatusContainer.IsActual())
			{
				return ResourceBundleATSIICore.GetResourceBundle().GetString("ActualDifferenceStatusContainer.ACTUAL");
			}
			else
			{
				return ResourceBundleATSIICore.GetResourceBundle().GetString("ActualDifferenceStatusContainer.DIFFERENCE");
			}
		}

		/// <summary>
		/// Resets the shared static flag, so creating any derived instance clears an earlier
		/// SetActual.
		/// </summary>
		protected ActualDifferenceStatusContainer()
		{
			m_bIsActual = false;
		}
	}
}
