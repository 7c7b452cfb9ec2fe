/*
 * Lets LibraryFoundHandler feed found libraries into either listing command.
 */
namespace CxFLoader
{
    interface IColorLibraryCommand
    {
        void AddLibrary(ColorLibraryInfo libraryInfo);
    }
}
