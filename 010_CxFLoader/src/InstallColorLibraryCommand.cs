/*
 * Describes installing a CxF file on the device. It holds the file plus optional type, slot and
 * group selections, which the visitor uses when converting the file and choosing a slot.
 */
using SpectroEyeFileHandler;

namespace CxFLoader
{
    public class InstallColorLibraryCommand : ICommand
    {
        private string colorGuide;
        private ILibraryTypeSelection typeSelection;
        private ISlotSelection slotSelection;
        private IColorGroupSelection groupSelection;
        private LibraryType colorLibraryType;

        /// <summary>
        /// All selections stay null, so the visitor skips slot selection and passes null selections
        /// to the conversion.
        /// </summary>
        public InstallColorLibraryCommand(string colorGuide)
        {
            this.colorGuide =  colorGuide;
        }

        /// <summary>
        /// The selections can still be replaced through the setters before the command is sent.
        /// </summary>
        public InstallColorLibraryCommand(string colorGuide, ILibraryTypeSelection typeSelection, ISlotSelection slotSelection, IColorGroupSelection groupSelection)
        {
            this.colorGuide = colorGuide;
            this.typeSelection = typeSelection;
            this.slotSelection = slotSelection;
            this.groupSelection = groupSelection;
        }

        public string FileName
        {
            get { return colorGuide; }
        }

        public LibraryType LibraryType
        {
            get { return colorLibraryType; }
            set { colorLibraryType = value; }
        }

        public ILibraryTypeSelection LibraryTypeSelection
        {
            get { return typeSelection; }
            set { typeSelection = value; }
        }

        /// <summary>
        /// When set, setSlot asks it for a slot starting from Settings.ColorGuideBaseSlotNumber and
        /// clamps the answer to 1–20. A false return cancels the install.
        /// </summary>
        public ISlotSelection SlotSelection
        {
            get { return slotSelection; }
            set { slotSelection = value; }
        }

        public IColorGroupSelection GroupSelection
        {
            get { return groupSelection; }
            set { groupSelection = value; }
        }

        #region ICommand Members

        public string Identifier
        {
            get { return "InstallColorGuide " + colorGuide; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitInstallColorLibraryCommand(this);
        }

        #endregion
    }
}
