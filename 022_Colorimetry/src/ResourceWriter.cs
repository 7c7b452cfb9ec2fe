/*
 * Reads a manifest resource stream fully as a string, returning null when no resource has that
 * name.
 */
using System.Reflection;
using System.IO;

namespace Colorimetry
{
    public class ResourceWriter : IResourceWriter
    {
        public string ReadEmbeddedResourceAsString(string resourcePath, Assembly assembly)
        {
            // A null assembly means the one containing this class, which is how CMetryFilter loads
            // its table.
            assembly = assembly ?? Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream(string.Format(resourcePath)))
            {
                if (null != stream)
                {
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
            return null;
        }

    }
}
