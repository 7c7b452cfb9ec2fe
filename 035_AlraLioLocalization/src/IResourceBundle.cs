namespace AlraLio.Localization
{
    /// <summary>ResourceBundle interface</summary>
    public interface IResourceBundle
    {
        /// <summary>
        /// Returns the localized string given a key.
        /// </summary>
        /// <param name="key">The string key.</param>
        /// <returns>The string for the key.</returns>
        string GetTranslatedString(string key);

        /// <summary>
        /// Checks if the key has a translated string in the key value pairs.
        /// </summary>
        /// <param name="key">The key to look in the translated values.</param>
        /// <returns>True if the key exists otherwise false.</returns>
        bool KeyExists(string key);
    } // end interface
} // end namespace
