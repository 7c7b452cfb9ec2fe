/*
 * An XML writer abstraction that exposes only a Flush operation.
 */
namespace AlraLio.Utility
{
    public interface IXmlWriter 
    {
        void Flush();
    }
}
