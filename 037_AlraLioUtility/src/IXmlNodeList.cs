/*
 * An enumerable node list with a count and access by index.
 */
using System.Collections;

namespace AlraLio.Utility
{
    public interface IXmlNodeList : IEnumerable
    {
        IXmlNode Item(int index);
        int Count { get; }
    }
}
