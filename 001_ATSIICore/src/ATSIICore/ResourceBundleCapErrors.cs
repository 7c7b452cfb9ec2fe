using AlraLio.Localization;

namespace ATSIICore
{
	internal class ResourceBundleCapErrors : AlraLio.Localization.ResourceBundle
	{
		private const string RESX_LOCATION = "ATSIICore.Cap_ErrorIDStrings";

		static ResourceBundleCapErrors m_resourceBundle;

		private ResourceBundleCapErrors()
		{
		}

		///<summary>
		/// Returns the sole instance of the ResourceBundleCapErrors object.
		///</summary>
		internal static AlraLio.Localization.ResourceBundle GetResourceBundleCapErrors()
		{
			if (m_resourceBundle == null)
			{
				m_resourceBundle = new ResourceBundleCapErrors();
			}

			return m_resourceBundle;
		}

		///<summary>
		/// Returns the location of the resx (resource) file.
		///</summary>
		protected override string GetResXStringLocation()
		{
            return RESX_LOCATION;
        }

		///<summary>
		/// Returns whether or not a KeyNotFoundException should be thrown.
		///</summary>
		/// <returns>true</returns>
		protected override bool ShouldThrowIfKeyNotFound()
		{
			return true;
		}
	}
}
