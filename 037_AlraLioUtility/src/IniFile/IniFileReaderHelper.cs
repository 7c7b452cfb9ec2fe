using System;
using AlraLio.Utility;

namespace AlraLio.Utility.IniFile
{
	/// <summary>
	/// <para>
	/// Helper that provides some convenient method for working with values in
	/// a INIFile
	/// </para>
	/// </summary>
	public class IniFileReaderHelper
	{
		/// <summary>
		/// Get a string from the ini file with a default value.  If the desired
		/// value is not in the file, the default value is returned and placed in
		/// the ini file.
		/// </summary>
		/// <param name="iniFile">the ini file to search</param>
		/// <param name="strSection">the section to search</param>
		/// <param name="strKey">the key to find the value from</param>
		/// <param name="strDefault">the default value if the value is absent</param>
		/// <returns>the string found of the default value.
		/// </returns>
		public static string GetString(IINIFile iniFile,
            string strSection,
            string strKey,
            string strDefault)
		{
			// Null means the key is missing; an empty string counts as present and is returned as
			// it is.
			string strVal = iniFile.GetIniValue(strSection, strKey);
			if (strVal == null)
			{
                strVal = strDefault;
                // A null default is returned but is not written to the file.
                if (strDefault != null)
                {
                    iniFile.SetValue(strSection, strKey, strDefault);
                }
			}
			return strVal;
		}

		/// <summary>
		/// Determines if the element is true.  A value is true if 'false', null,
		/// or 0 are absent from the value string.
		/// </summary>
        /// <param name="iniFile">the IINIFile to search in</param>
		/// <param name="strSection">the section to get the value from</param>
		/// <param name="strKey">the variable to get the value from</param>
		/// <param name="bDefault">the default value to use if the value is absent</param>
		/// <returns>true/false for the value found</returns>
        public static bool IsTrue(IINIFile iniFile, string strSection, string strKey, bool bDefault)
		{
            // The default is written as the text of bool.ToString, "True" or "False", which
            // GetBoolValue reads back correctly.
            return IsTrue(iniFile, strSection, strKey, bDefault, bDefault.ToString(), true);
        }
        
        /// <param name="iniFile">the IINIFile to search in</param>
		/// <param name="strSection">the section to get the value from</param>
		/// <param name="strKey">the variable to get the value from</param>
		/// <param name="strDefault">the default value to use if the value is absent</param>
		/// <returns>true/false for the value found</returns>
        public static bool IsTrue(IINIFile iniFile, string strSection, string strKey, string strDefault)
        {
            // Any default other than "0" or "false" in any case reads as true, and so does an
            // empty string.
            bool bDefault = GetBoolValue(strDefault);
            return IsTrue(iniFile, strSection, strKey, bDefault, strDefault, true);
        }

        /// <param name="iniReader">the IINIReader to search in</param>
        /// <param name="strSection">the section to get the value from</param>
        /// <param name="strKey">the variable to get the value from</param>
        /// <param name="bDefault">the default value to use if the value is absent</param>
        /// <returns>true/false for the value found</returns>
        public static bool IsTrueNoWrite(IINIFile iniReader, string strSection, string strKey, bool bDefault)
        {
            return IsTrue(iniReader, strSection, strKey, bDefault, bDefault.ToString(), false);
        }

        /// <param name="strVal">string converted to boolean value</param>
        private static bool GetBoolValue(string strVal)
        {
            bool bRet;
            // Only an exact "0" or "false" in any case is false; "no", " 0" or "" are all true. A
            // null string throws.
            if (strVal.Equals("0") || strVal.ToLower().Equals("false"))
            {
                bRet = false;
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
		/// Determines if the element is true.  A value is true if 'false', null,
		/// or 0 are absent from the value string.
		/// </summary>
        /// <param name="iniFile">the IINIFile to search for the values</param>
		/// <param name="strSection">the section to get the value from</param>
		/// <param name="strKey">the variable to get the value from</param>
        /// <param name="bVal">the initial boolean value</param>
		/// <param name="strDefault">the default value to use if the value is absent</param>
        /// <param name="bWriteMissingValue">to write the value to the inifile if missing</param>
		/// <returns>true/false for the value found</returns>
		private static bool IsTrue(IINIFile iniFile, string strSection, string strKey, bool bVal, string strDefault, bool bWriteMissingValue)
		{
            // A stored value always takes precedence over the default.
            string strVal = iniFile.GetIniValue(strSection, strKey);
			if (strVal != null)
			{
                bVal = GetBoolValue(strVal);
            }
			else if (bWriteMissingValue)
			{
                // The default text is written as given; with the string overload, that is the
                // caller's own spelling.
                iniFile.SetValue(strSection, strKey, strDefault);
			}

            return bVal;
		}
	}
}
