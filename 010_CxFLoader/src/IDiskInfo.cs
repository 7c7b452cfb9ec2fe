/*
 * Read-only view of a drive's available and required space.
 */
namespace CxFLoader
{
    public interface IDiskInfo
    {
        string Drive { get; }
        long AvailableDiskSpace { get; }
        long RequiredDiskSpace { get; }

        bool EnoughDiskSpace { get;}
    }
}
