using System.Resources;
using AlraLio.Localization;
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace ATSIICore.Report
{
	/// <summary>
	/// Translation access for the sheet report strings.
	/// </summary>
	public class ResourceBundleSheetReport : ResourceBundle, IResourceBundle
	{
		private const string RESX_LOCATION = "ATSIICore.SheetReportStrings";

		private static ResourceBundleSheetReport m_resourceBundle;

		/// <summary>
		/// Used to gain access to an instance of the translation interface
		/// for this namespace. Immediate static reference created on first access.
		/// </summary>
		public static ResourceBundleSheetReport GetResourceBundle()
		{
			// This lazy creation is not locked. Calls from two threads at once could create two
			// instances.
			if ( m_resourceBundle == null )
			{
				m_resourceBundle = new ResourceBundleSheetReport();
			}

			return m_resourceBundle;
		}

		protected override string GetResXStringLocation()
		{
			return RESX_LOCATION;
		}

		/// <summary>
		/// Obtains the translated string that corresponds to the attribute
		/// type being sent in.
		/// </summary>
		public virtual string GetString( EAttributeType eAttr )
		{
			// The enum's name is used directly as the resource key, so renaming an enum member
			// breaks its lookup.
			return GetString( eAttr.ToString() );
		}

		/// <summary>
		/// Obtains the translated string.
		/// </summary>
		public string GetTranslatedString( string key )
		{
			return  GetString( key );
		}

		bool IResourceBundle.KeyExists( string key )
		{
			return base.KeyExists( key );
		}
	}

}
