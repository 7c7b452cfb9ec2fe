/*
 * Declares file and path operations: building and splitting paths, checking, creating or deleting
 * directories, and reading or writing whole files as strings.
 */
namespace AlraLio.IO
{
    public interface IFileUtility
    {
        string GetParentDirectory(string name);
        string GetShortFileName(string name);
        string RemoveExtension(string name);
        string CombinePath(string directory, string name);
        bool DirectoryExists(string name);
        void DeleteDirectory(string name, bool recursive);
        void CreateDirectory(string name);
        void WriteFile(string name, string contents);
        void DeleteFile(string name);
        string GetFileContentsAsString(string path);
    }
}
