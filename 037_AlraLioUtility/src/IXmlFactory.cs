/*
 * Creates XML documents, and text writers over an IStream in a chosen encoding.
 */
namespace AlraLio.Utility
{
    public interface IXmlFactory
    {
        IXmlDocument CreateDocument();

        IXmlWriter CreateXmlTextWriter(IStream stream, System.Text.Encoding encoding);
    }
}
