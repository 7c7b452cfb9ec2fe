/*
 * An XML attribute abstraction whose value can only be set.
 */
namespace AlraLio.Utility
{
    public interface IXmlAttribute
    {
        string Value { set; }
    }
}
