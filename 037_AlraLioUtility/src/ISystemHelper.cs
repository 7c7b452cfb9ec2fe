/*
 * Wraps making a bitmap from a stream, saving an image to a file and reading an assembly resource
 * stream.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace AlraLio.Utility
{
    public interface ISystemHelper
    {
        Bitmap CreateBitmap(Stream stream);

        void SaveImage(Image logo, string file);

        Stream GetResourceStreamFromAssembly(Assembly assembly, string resourceName);
    }
}
