/*
 * Reads an embedded resource as text from a given assembly.
 */
using System.Reflection;

namespace Colorimetry
{
    public interface IResourceWriter
    {
        string ReadEmbeddedResourceAsString(string resourcePath, Assembly assembly);
    }
}
