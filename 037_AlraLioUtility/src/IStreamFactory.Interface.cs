/*
 * Creates in-memory streams returned as the IStream abstraction.
 */
namespace AlraLio.Utility
{
    public interface IStreamFactory
    {
        IStream CreateMemoryStream();
    }
}
