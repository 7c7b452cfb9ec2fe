#if DOTNETCF
using AlraLio.Collections.Generic; //for CList
#endif

namespace AlraLio.Utility
{
    public interface IPath
    {
        string GetFileNameWithoutExtension(string target);
    }
}
