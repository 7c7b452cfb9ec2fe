/*
 * Double-dispatch target: each command's AcceptVisitor calls its matching method here, so a
 * device-specific visitor can execute every command type.
 */
namespace CxFLoader
{
    public interface ICommandVisitor
    {
        void VisitGetColorGuidesCommand(GetColorGuidesCommand getColorGuidesCommand);
        void VisitGetReferenceLibrariesCommand(GetReferenceLibrariesCommand getReferenceLibrariesCommand);
        void VisitInstallColorLibraryCommand(InstallColorLibraryCommand installColorLibraryCommand);
        void VisitDeleteCommand(DeleteCommand deleteCommand);
        /// <summary>
        /// Handles RetrieveReferenceLibraryCommand.
        /// </summary>
        void VisitRetrieveColorLibraryCommand(RetrieveReferenceLibraryCommand retrieveReferenceLibraryCommand);
        void VisitFormatDriveCommand(FormatDriveCommand formatDriveCommand);

        void VisitCheckDiskSpaceCommand(CheckDiskSpaceCommand checkDiskSpaceCommand);

        /// <summary>
        /// Adding a command type means adding a method here and in each visitor implementation.
        /// </summary>
        void VisitGetLanguageCommand(GetLanguageCommand getLanguageCommand);
    }
}
