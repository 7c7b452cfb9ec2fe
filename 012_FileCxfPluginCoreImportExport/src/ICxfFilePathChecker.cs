namespace FileCxfPlugin.Core.ImportExport
{
    public interface ICxfFilePathChecker
    {
        /// <summary>
        /// Converts the specified CXF3 file path to a file path that can be used as an input file (existing file).
        /// </summary>
        /// <param name="filePath">A file path.</param>
        /// <returns>The specified <paramref name="filePath"/> with optional appended file extension.</returns>
        string ConvertToValidInputCxfFilePath(string filePath);
        /// <summary>
        /// Converts the specified CXF3 file path to a file path that can be used as an output file (file does not have to exist).
        /// </summary>
        /// <param name="filePath">A file path.</param>
        /// <returns>
        /// The specified <paramref name="filePath"/> with optional appended file extension 
        /// and ensured that there aren't any illegal file path characters.
        /// </returns>
        string ConvertToValidOutputCxfFilePath(string filePath);
    }
}
