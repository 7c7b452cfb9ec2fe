/*
 * Supplies directories for profile output and for custom target input and output.
 */
namespace AlraLio.Utility
{
    public interface IProfileDirectoryHelper
    {
        string GetProfileOutputDirectory();
        string GetCustomTargetsOutputDirectory();
        string GetCustomTargetsInputDirectory();
    }
}
