namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Ini File Reader interface useful mostly for mock testing.
    /// </summary>
    public interface IIniFileReader
    {
        /// <summary>
        /// Return the value of the key (if present) and return as a string, otherwise return an empty string
        /// </summary>
        /// <param name="sectionName">The section to get the value from</param>
        /// <param name="keyName">The key</param>
        /// <returns></returns>
        string GetIniValue(string sectionName, string keyName);

        /// <summary>
        /// Sets the ini value for the iniFile.
        /// </summary>
        /// <param name="sectionName">The section name</param>
        /// <param name="keyName">The key name</param>
        /// <param name="newValue">The new value (as a string)</param>
        /// <returns>true if successful, false otherwise</returns>
        bool SetIniValue(string sectionName, string keyName, string newValue);

        /// <summary>
        /// Save the current settings in the ini file.
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        bool SaveAsIniFile();

        /// <summary>
        /// Save the current settings in the ini file.
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        bool SaveAsIniFile(bool ignoreExceptions);
    }
}
