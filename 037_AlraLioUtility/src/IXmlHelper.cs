/*
 * Helpers over System.Xml that append a child node or create a child element.
 */
using System.Xml;

namespace AlraLio.Utility
{
    public interface IXmlHelper
    {
        XmlNode AppendChildToNode(XmlNode parent, XmlNode child);
        XmlElement CreateElement(XmlElement parent, string name);
    }
}
