/*
 * An XML document abstraction: loads a file, creates elements and attributes, exposes the root
 * element and writes to an IXmlWriter.
 */
namespace AlraLio.Utility
{
    public interface IXmlDocument
    {
        void Load(string filename);
        IXmlElement DocumentElement { get; }
        IXmlElement CreateElement(string name);
        IXmlAttribute CreateAttribute(string name, string value);
        void WriteContentTo(IXmlWriter writer);
    }
}
