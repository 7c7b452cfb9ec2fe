/*
 * Exposes the application name and version as read-only strings.
 */
namespace AlraLio.Utility.Application
{
    public interface IApplicationInformation
    {
        string ApplicationName { get; }
        string ApplicationVersion { get; }
    }
}
