/*
 * NotSet is -1, so a default-initialized value reads as Prerelease, not unset.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public enum ObjectStatuses
    {
        NotSet = -1,
        Prerelease = 0,
        Live = 1,
        Deprecated = 2,
        Deleted = 3
    }
}
