/*
 * Declares serialization of any document type to a stream through a caller-supplied XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace FileBasePlugin.Core.Utility
{
    public interface IPaletteXmlWriter
    {
        void WriteDocument<T>(XmlSerializer serializer, T doc, Stream stream);
    }
}
