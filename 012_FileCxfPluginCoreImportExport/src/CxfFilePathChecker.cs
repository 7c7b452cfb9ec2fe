using System.IO;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace FileCxfPlugin.Core.ImportExport
{
    [InjectedSingleton]
    public class CxfFilePathChecker : ICxfFilePathChecker
    {
        #region PRIVATE DATA

        private readonly IFileUtility _fileUtility;
        private readonly IFilePathChecker _filePathChecker;

        #endregion // PRIVATE DATA

        #region CONSTRUCTOR

        public CxfFilePathChecker(IFileUtility fileUtility, IFilePathChecker filePathChecker)
        {
            _fileUtility = fileUtility;
            _filePathChecker = filePathChecker;
        }

        #endregion // CONSTRUCTOR

        #region PUBLIC METHODS

        /// <summary>
        /// Converts the specified CXF3 file path to a file path that can be used as an input file (existing file).
        /// </summary>
        /// <param name="filePath">A file path.</param>
        /// <returns>The specified <paramref name="filePath"/> with optional appended file extension.</returns>
        public string ConvertToValidInputCxfFilePath(string filePath)
        {
            // The public input variant returns an existing path unchanged before any normalizing.
            return ConvertToValidInputCxfFilePath(filePath, skipCheckIfFileExists:true);
        }

        private string ConvertToValidInputCxfFilePath(string filePath, bool skipCheckIfFileExists)
        {
            // When the flag is false this shortcut is skipped, so output paths are always made
            // full and given an extension.
            if (skipCheckIfFileExists && _fileUtility.FileExists(filePath))
            {
                return filePath;
            }

            var fullFilePath = GetFullPathAndEnsureCxfFileExtension(filePath);

            if (!_fileUtility.FileExists(fullFilePath))
            {
                // Special characters are replaced only when the normalized path does not exist, so
                // an existing file keeps its exact name.
                fullFilePath = _filePathChecker.GetNameWithSubstitutedSpecialChars(fullFilePath);
            }

            return fullFilePath;
        }

        private static string GetFullPathAndEnsureCxfFileExtension(string filePath)
        {
            var fullFilePath = Path.GetFullPath(filePath);

            // The check ignores case, so "A.CXF" and "a.cxfz" keep their extension while "palette"
            // becomes "palette.cxf".
            if (!fullFilePath.ToLower().EndsWith(".cxf") && !fullFilePath.ToLower().EndsWith(".cxfz"))
            {
                fullFilePath += ".cxf"; // ensure valid CxF file path
            }

            return fullFilePath;
        }

        /// <summary>
        /// Converts the specified CXF3 file path to a file path that can be used as an output file (file does not have to exist).
        /// </summary>
        /// <param name="filePath">A file path.</param>
        /// <returns>
        /// The specified <paramref name="filePath"/> with optional appended file extension 
        /// and ensured that there aren't any illegal file path characters.
        /// </returns>
        public string ConvertToValidOutputCxfFilePath(string filePath)
        {
            var fullFilePath = ConvertToValidInputCxfFilePath(filePath, skipCheckIfFileExists:false);

            // The substitution runs again even when the path exists, so an output name never holds
            // special characters.
            return _filePathChecker.GetNameWithSubstitutedSpecialChars(fullFilePath);
        }

        #endregion // PUBLIC METHODS
    }
}
