#if DOTNETCF
#endif

namespace AlraLio.Utility
{
    public interface IDirectory
    {
        string[] GetDirectories(string target);

        IDateTime GetLastWriteTime(string target);

        void Delete(string target, bool recursive);
    }
}
