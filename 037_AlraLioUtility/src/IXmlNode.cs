/*
 * A node abstraction with a name, a child list and element prepending.
 */
namespace AlraLio.Utility
{
    public interface IXmlNode
    {
        IXmlNodeList ChildNodes { get; }
        void PrependChild(IXmlElement element);
        string Name { get; }
    }
}
