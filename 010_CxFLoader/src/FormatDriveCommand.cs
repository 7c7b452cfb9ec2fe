/*
 * Names a device drive to format; the visitor passes it straight to the instrument.
 */
namespace CxFLoader
{
    public class FormatDriveCommand : ICommand
    {
        private string drive;

        public FormatDriveCommand(string drive)
        {
            this.drive = drive;
        }

        public string Drive
        {
            get { return drive; }
        }

        #region ICommand Members

        /// <summary>
        /// A fixed identifier that does not include the drive name.
        /// </summary>
        public string Identifier
        {
            get { return "Format drive"; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitFormatDriveCommand(this);
        }

        #endregion
    }
}
