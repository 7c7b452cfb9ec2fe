/*
 * Immutable description of a library on the device: its type, file name, display name and optional
 * slot, where -1 means no slot. ToString puts the slot in front of the name when there is one.
 */
using SpectroEyeFileHandler;
using System.Text;

namespace CxFLoader
{
    public class ColorLibraryInfo
    {
        private LibraryType libraryType;
        private string filename;
        private string name;
        private int slot;

        /// <summary>
        /// The display name defaults to the file name and the slot to -1 (none).
        /// </summary>
        public ColorLibraryInfo(LibraryType libraryType, string filename)
        {
            this.libraryType = libraryType;
            this.filename = filename;
            this.name = filename;
            this.slot = -1;
        }

        public ColorLibraryInfo(LibraryType libraryType, string filename, string name)
        {
            this.libraryType = libraryType;
            this.filename = filename;
            this.name = name;
            this.slot = -1;
        }

        public ColorLibraryInfo(LibraryType libraryType, string filename, string name, int slot)
        {
            this.libraryType = libraryType;
            this.filename = filename;
            this.name = name;
            this.slot = slot;
        }

        public  LibraryType LibraryType
        {
            get { return libraryType; }
        }

        public string Filename
        {
            get { return filename; }
        }

        public string Name
        {
            get { return name; }
        }

        public int Slot
        {
            get { return slot; }
        }

        /// <summary>
        /// Builds the list text: slot 3 with name "Reds" gives "[3]  Reds" with two spaces, while
        /// slot -1 gives just "Reds".
        /// </summary>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            // Slot 0 is still shown; only negative slots are left out.
            if (Slot >= 0)
            {
                b.Append("[" + Slot + "]  ");
            }

            b.Append(Name);

            return b.ToString();
        }
    }
}
