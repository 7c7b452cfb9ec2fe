/*
 * Carries a CxF file name and optional group and library-type selections to the visitor. The
 * visitor converts the file and stores the resulting disk-space report in DiskInfo; the command
 * itself does no work.
 */
using SpectroEyeFileHandler;

namespace CxFLoader
{
    public class CheckDiskSpaceCommand : ICommand
    {
        private string fileName;
        private IColorGroupSelection groupSelection;
        private ILibraryTypeSelection typeSelection;

        /// <summary>
        /// Null until a visitor assigns it, and it stays null if the visitor's conversion yields no
        /// file.
        /// </summary>
        private IDiskInfo diskInfo;

        /// <summary>
        /// Both selections stay null with this constructor and are passed to the file conversion as
        /// they are.
        /// </summary>
        public CheckDiskSpaceCommand(string fileName)
        {
            this.fileName = fileName;
        }

        public CheckDiskSpaceCommand(string fileName, IColorGroupSelection groupSelection, ILibraryTypeSelection typeSelection)
        {
            this.fileName = fileName;
            this.groupSelection = groupSelection;
            this.typeSelection = typeSelection;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public IColorGroupSelection GroupSelection
        {
            get { return groupSelection; }
        }

        public ILibraryTypeSelection LibraryTypeSelection
        {
            get { return typeSelection; }
        }

        public IDiskInfo DiskInfo
        {
            get { return diskInfo; }
            set { diskInfo = value; }
        }

        #region ICommand Members

        public string Identifier
        {
            get { return "CheckDiskSpace"; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitCheckDiskSpaceCommand(this);
        }

        #endregion
    }
}
