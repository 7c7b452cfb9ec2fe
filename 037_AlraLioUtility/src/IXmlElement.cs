/*
 * An element abstraction giving its first child, its attributes and a settable inner text.
 */
namespace AlraLio.Utility
{
    public interface IXmlElement
    {
        IXmlNode FirstChild { get; }
        IXmlAttributeCollection Attributes { get; }
        string InnerText { set; }
    }
}
