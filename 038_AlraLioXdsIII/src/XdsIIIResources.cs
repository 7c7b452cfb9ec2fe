/*
 * Two resource bundles for error text, one reading error ID strings and one reading subclass error
 * ID strings. Each is a lazily created single instance reached through a static getter, because
 * its constructor is private. Each overrides two ResourceBundle hooks: the resource base name to
 * read, and ShouldThrowIfKeyNotFound, which returns true.
 */
using AlraLio.Localization;

namespace AlraLio.XdsIII
{
	public class ResourceBundleXDSIIIErrors : ResourceBundle
	{
		private const string	RESX_LOCATION				= "AlraLio.XdsIII.XDSIII_ErrorIDStrings";
		private static ResourceBundleXDSIIIErrors	m_resourceBundle	= null;

		private ResourceBundleXDSIIIErrors()
		{}

		/// <summary>
		/// Creates the instance on the first call and returns that same instance on every later
		/// call.
		/// </summary>
		public static ResourceBundle GetResourceBundleXDSIIIErrors()
		{
			if ( m_resourceBundle == null )
			{
				m_resourceBundle = new ResourceBundleXDSIIIErrors();
			}
			return m_resourceBundle;
		}

		protected override string GetResXStringLocation()
		{
			return RESX_LOCATION;
		}

		protected override bool ShouldThrowIfKeyNotFound()
		{
			return true;
		}
	}

	public class ResourceBundleXDSIIISubclassErrors : ResourceBundle
	{
		private const string	RESX_LOCATION			  = "AlraLio.XdsIII.XDSIII_SubclassErrorIDStrings";
		private static ResourceBundleXDSIIISubclassErrors	m_resourceBundle	= null;

		private ResourceBundleXDSIIISubclassErrors()
		{}

		public static ResourceBundle GetResourceBundleXDSIIISubclassErrors()
		{
			if ( m_resourceBundle == null )
			{
				m_resourceBundle = new ResourceBundleXDSIIISubclassErrors();
			}
			return m_resourceBundle;
		}

		protected override string GetResXStringLocation()
		{
			return RESX_LOCATION;
		}

		protected override bool ShouldThrowIfKeyNotFound()
		{
			return true;
		}
	}
}
