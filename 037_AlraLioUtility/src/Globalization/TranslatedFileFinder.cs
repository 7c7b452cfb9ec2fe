using System;
using System.IO;
using System.Globalization;

using AlraLio.Utility;

namespace AlraLio.Utility.Globalization
	{


	/// <summary>
	/// Summary description for TranslatedFileFinder.
	/// </summary>
	public class TranslatedFileFinder
		{
		CultureInfo m_culture;
		string m_strRootFolder;
		string m_strDefaultFolder;
		/// <summary>
		/// Constructor to get a translated filepath
		/// </summary>
		/// <param name="culture">
		/// The culture (that takes the form: "en-US").</param>
		/// <param name="strRootFolder">Directory that contains files to be translated</param>
		/// <param name="strDefaultFolder">Directory that contains files when there is no traslated file</param>
		public TranslatedFileFinder(CultureInfo culture, string strRootFolder, string strDefaultFolder)
			{
			m_culture = culture;
			m_strRootFolder = strRootFolder;
			m_strDefaultFolder = strDefaultFolder;
			}
		protected TranslatedFileFinder()
			{
			}
		/// <summary>
		/// Gets the absolute file path for the given relative file path & current language.
		/// </summary>
		/// <param name="strRelativeFilePath">Relative file Path</param>
		public virtual string GetTranslatedFile(string strRelativeFilePath)
			{
			// The search order is the full culture folder, e.g. "fr-CA", then the language folder
			// "fr", then the default folder.
			FileInfo fileInfo = new FileInfo(m_strRootFolder +@"\"+ m_culture.Name +@"\" + strRelativeFilePath);
			if(fileInfo.Exists)
				return fileInfo.FullName;
			else
				{
				int pos = m_culture.Name.IndexOf('-');
				// pos > 0 is required because a culture name with no hyphen, such as "fr", has no
				// language-only fallback.
				if(pos > 0)
					fileInfo = new FileInfo(m_strRootFolder +@"\"+ m_culture.Name.Substring(0, pos) +@"\" + strRelativeFilePath);
				}
			if (fileInfo.Exists)
				return fileInfo.FullName;

			// Only when neither culture folder has the file is the default folder tried; failing
			// that, the method throws.
			fileInfo = new FileInfo(m_strDefaultFolder +@"\"+ strRelativeFilePath);
			if(fileInfo.Exists)
				return fileInfo.FullName;
			else
				throw new ApplicationException(
					string.Format(ResourceBundleAlraLioUtility.GetResourceBundle().GetString("Could not find file {0}."), 
					strRelativeFilePath));
			
			}
		}
	}
