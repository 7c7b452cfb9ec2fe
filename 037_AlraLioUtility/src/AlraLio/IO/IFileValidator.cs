/*
 * Declares a single check for illegal characters in a filename.
 */
namespace AlraLio.IO
{
    public interface IFileValidator
    {
        bool ContainsIllegalCharacters(string filename);
    }
}
