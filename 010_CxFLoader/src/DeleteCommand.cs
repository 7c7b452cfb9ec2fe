/*
 * Names a library on the device to delete; the visitor deletes it from the reference-library
 * directory.
 */
namespace CxFLoader
{
    public class DeleteCommand : ICommand
    {
        private string colorLibrary;

        public DeleteCommand(string colorLibrary)
        {
            this.colorLibrary = colorLibrary;
        }

        /// <summary>
        /// Appends the library name after a space.
        /// </summary>
        public string Identifier
        {
            get { return "DeleteLibrary " + colorLibrary; }
        }

        public void AcceptVisitor(ICommandVisitor visitor)
        {
            visitor.VisitDeleteCommand(this);
        }

        public string ColorLibrary
        {
            get { return colorLibrary; }
        }
    }
}
