namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// An ini file which keeps track of formatting (line breaks and comments)
    /// </summary>
    public interface IFormattedINIFile : IINIFile
    {
        /// <summary>
        /// Writes a blank line at the end of the specified section
        /// </summary>
        /// <param name="appName"></param>
        void InsertEmptyLineInSection(string appName);

        /// <summary>
        /// Clear the contents of the ini file
        /// </summary>
        void Clear();
    }
}
