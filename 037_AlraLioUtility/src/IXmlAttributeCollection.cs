/*
 * An enumerable attribute collection that takes new attributes through Append.
 */
using System.Collections;

namespace AlraLio.Utility
{
    public interface IXmlAttributeCollection : IEnumerable
    {
        void Append(IXmlAttribute attribute);
    }
}
