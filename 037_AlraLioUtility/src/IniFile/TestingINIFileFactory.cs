/*
 * Builds INIFile instances for tests. CreateINIFile places each file in the temp path, while the
 * directory overload uses the caller's directory unchanged.
 */
using System.IO;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// This file factory creates iniFiles in the temporary directory for testing purposes
    /// </summary>
    public class TestingINIFileFactory : INIFileFactory
    {
        public TestingINIFileFactory()
            : base(null)
        {
        }

        #region IINIFileFactory Members

        public override IFormattedINIFile CreateINIFile(string name)
        {
            // Path.GetTempPath returns the current user's temporary folder, so files made by
            // repeated runs share that location.
            return new INIFile(Path.GetTempPath(), name);
        }

        public override IFormattedINIFile CreateINIFileWithSpecifiedDirectory(string directory, string fileName)
        {
            return new INIFile(directory, fileName);
        }

        public override string GetDefaultFileWriterDirectory()
        {
            return string.Empty;
        }

        #endregion
    }
}
