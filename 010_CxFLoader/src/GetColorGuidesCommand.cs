/*
 * Collects the color guides the visitor finds on the device. After each addition it publishes
 * their file names to SpectroEyeFileManager.InstalledGolorGuides, so the shared list grows as
 * libraries are reported.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CxFLoader
{
    public class GetColorGuidesCommand : ICommand, IColorLibraryCommand
    {
        public delegate void ColorLibraryFoundHandler();

        private List<ColorLibraryInfo> colorLibraries;
        private List<string> colorLibraryFiles;

        public ColorLibraryFoundHandler ColorLibraryFound;

        public GetColorGuidesCommand()
        {
            colorLibraries = new List<ColorLibraryInfo>();
            colorLibraryFiles = new List<string>();
        }

        #region ICommand Members

        public string Identifier
        {
            get { return "GetColorGuides"; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitGetColorGuidesCommand(this);
        }

        #endregion

        public ReadOnlyCollection<ColorLibraryInfo> ColorLibraries
        {
            get
            {
                return colorLibraries.AsReadOnly();
            }
        }

        /// <summary>
        /// Keeps the two lists in step with one entry each per call, and duplicates are not
        /// filtered. The static property receives a read-only view of the file list, so it also
        /// reflects later additions.
        /// </summary>
        public void AddLibrary(ColorLibraryInfo libraryInfo)
        {
            colorLibraries.Add(libraryInfo);
            colorLibraryFiles.Add(libraryInfo.Filename);
            SpectroEyeFileHandler.SpectroEyeFileManager.InstalledGolorGuides = colorLibraryFiles.AsReadOnly();
        }
    }
}
