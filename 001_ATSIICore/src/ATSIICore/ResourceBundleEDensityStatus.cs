using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;

namespace ATSIICore
{
	/// <summary>
	/// Contains the ResourceBundle for EDensityStatus
	/// </summary>
	public class ResourceBundleEDensityStatus : ResourceBundle
	{
		//-----------------------------------------------------------------------------------
		//								VARIABLES
		//-----------------------------------------------------------------------------------
		// Constant that contains the location of the resource file for this bundle
		private const string RESX_LOCATION     = "ATSIICore.EDensityStatusStrings";
		//the string bundle
		private static ResourceBundleEDensityStatus m_resourceBundle;	

		//-----------------------------------------------------------------------------------
		//								CONSTRUCTOR
		//-----------------------------------------------------------------------------------
		/// <summary>
		/// Default Constructor
		/// </summary>
		private ResourceBundleEDensityStatus()
		{
		}
		
		//-----------------------------------------------------------------------------------
		//								METHODS
		//-----------------------------------------------------------------------------------
		public static ResourceBundleEDensityStatus GetResourceBundle()
		{
			// Lazily created on first call with no locking, so two threads calling at once could
			// each build an instance; all callers share the one instance afterwards.
			if (m_resourceBundle == null)
			{
				m_resourceBundle = new ResourceBundleEDensityStatus();
			}

			return m_resourceBundle;
		}

		/// <summary>
		/// Gets the resource bundle string location
		/// </summary>
		/// <returns>The resource bundle string location</returns>
		protected override string GetResXStringLocation()
		{
			// The base class loads its strings from this manifest resource name, so it must match
			// the namespace and file name of the embedded resx.
			return RESX_LOCATION;
		}

		/// <summary>
		/// Gets the string for the given EDensityStatus enumeration
		/// </summary>
		/// <param name="eDensityStatus">The EDensityStatus enumeration for the string retrieval</param>
		/// <returns>The string associated with the given EDensityStatus enumeration</returns>
		public virtual string GetString(EDensityStatus eDensityStatus)
		{
			// Looks up by the enum member's name, so renaming a member breaks its lookup unless
			// the resource key is renamed too.
			return GetString(eDensityStatus.ToString());
		}

	}
}
