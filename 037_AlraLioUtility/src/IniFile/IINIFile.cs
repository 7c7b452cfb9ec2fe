namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Interface for an ini file.
    /// </summary>
    public interface IINIFile
    {
        /// <summary>
        /// Sets a value in the ini file, replacing it if it exists.  
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value</param>
        /// <param name="value">The value for storing in the file.  It will be converted to a string for storage</param>
        void SetValue(string appName, string keyName, string value);

        /// <summary>
        /// Sets a value in the ini file, replacing it if it exists.  
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value</param>
        /// <param name="value">The value for storing in the file.  It will be converted to a string for storage</param>
        void SetValue(string appName, string keyName, double value);

        /// <summary>
        /// Sets a value in the ini file, replacing it if it exists.  
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value</param>
        /// <param name="value">The value for storing in the file.  It will be converted to a string for storage</param>
        void SetValue(string appName, string keyName, int value);

        /// <summary>
        /// Sets a value in the ini file, replacing it if it exists.  
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value</param>
        /// <param name="value">The value for storing in the file.  It will be saved as either 0 or 1</param>
        void SetValue(string appName, string keyName, bool value);

        /// <summary>
        /// Gets a value from the ini file
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value being parsed</param>
        /// <param name="defaultValue">A default value to return in case the key cannot be found in the ini file.</param>
        /// <returns>If the key is found, returns the value for that key.  If the key is not found, 
        /// the default value is returned.</returns>
        string GetIniValue(string appName, string keyName, string defaultValue);

        /// <summary>
        /// Gets a value from the ini file
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value being parsed</param>
        /// <returns>If the key is found, returns the value for that key.  If the key is not found, 
        /// an empty string is returned.</returns>
        string GetIniValue(string appName, string keyName);

        /// <summary>
        /// Gets a value from the ini file
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value being parsed</param>
        /// <param name="defaultValue">A default value to return in case the key cannot be found in the ini file.</param>
        /// <returns>If the key is found, returns the value for that key.  If the key is not found, 
        /// the default value is returned.</returns>
        string GetString(string appName, string keyName, string defaultValue);

        /// <summary>
        /// Gets a value from the ini file, translating the value to a bool
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value being parsed</param>
        /// <param name="defaultValue">A default value to return in case the key cannot be found in the ini file.</param>
        /// <returns>If the key is found, returns the value for that key.  If the key is not found, 
        /// the default value is returned.  True is given for anything in this file besides "0" or empty.</returns>
        bool GetBool(string appName, string keyName, bool defaultValue);

        /// <summary>
        /// Takes the same parameters as GetBool, whose contract reads any value other than "0" or
        /// empty as true, e.g. "no" reads as true.
        /// </summary>
        bool IsTrue(string appName, string keyName, bool defaultValue);
    
        /// <summary>
        /// Counterpart to the bool SetValue, which the contract says stores 0 or 1, so GetBool
        /// reads it back correctly.
        /// </summary>
        void SetBool(string appName, string keyName, bool value);

        /// <summary>
        /// Gets a value from the ini file
        /// </summary>
        /// <param name="appName">Used to indicate groups in the ini file</param>
        /// <param name="keyName">The name of the key which corresponds to the value being parsed</param>
        /// <param name="defaultValue">A default value to return in case the key cannot be found in the ini file.</param>
        /// <returns>If the key is found, returns the value for that key.  If the key is not found, 
        /// the default value is returned.</returns>
        double GetDouble(string appName, string keyName, double defaultValue);

        /// <summary>
        /// Here the parameters are named section and key; they play the same roles as appName and
        /// keyName in the other getters.
        /// </summary>
        int GetInt(string section, string key, int defaultValue);

        /// <summary>
        /// Reloads contents from the file named by INIFileName. IniLibraryLoaded is the event that
        /// tells listeners when contents have been loaded.
        /// </summary>
        void ReloadIniFile();

        /// <summary>
        /// Read-only: there is no setter, so an instance cannot be pointed at another file.
        /// </summary>
        string INIFileName { get;}

        /// <summary>
        /// The event carries no arguments, so handlers must read any values they need back from the
        /// file.
        /// </summary>
        event IniLibraryLoadedDelegate IniLibraryLoaded;

    }

    /// <summary>
    /// Ini Library loaded delegate
    /// </summary>
    public delegate void IniLibraryLoadedDelegate();
}
