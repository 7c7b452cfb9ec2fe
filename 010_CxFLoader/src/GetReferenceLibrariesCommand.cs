/*
 * Collects the reference libraries the visitor lists on the device. After each addition it
 * republishes all their file names to SpectroEyeFileManager.InstalledReferenceLibraries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CxFLoader
{
    public class GetReferenceLibrariesCommand : ICommand, IColorLibraryCommand
    {
        public delegate void ColorLibraryFoundHandler();

        private List<ColorLibraryInfo> colorLibraries;

        public ColorLibraryFoundHandler ColorLibraryFound;

        public GetReferenceLibrariesCommand()
        {
            colorLibraries = new List<ColorLibraryInfo>();
        }

        #region ICommand Members

        public string Identifier
        {
            get { return "GetReferenceLibraries"; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitGetReferenceLibrariesCommand(this);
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
        /// Unlike the color-guide command, this rebuilds the file-name list from all collected
        /// libraries on each call and publishes a fresh read-only view. Earlier snapshots held by
        /// the static property therefore do not change, and n additions cost O(n²) copies in total.
        /// </summary>
        public void AddLibrary(ColorLibraryInfo libraryInfo)
        {
            colorLibraries.Add(libraryInfo);

            List<string> colorLibraryFiles = new List<string>();
            foreach (ColorLibraryInfo info in colorLibraries)
            {
                colorLibraryFiles.Add(info.Filename);
            }

            SpectroEyeFileHandler.SpectroEyeFileManager.InstalledReferenceLibraries = colorLibraryFiles.AsReadOnly();
        }
    }
}
