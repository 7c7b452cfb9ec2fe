/*
 * Exposes install details: a settable AUI, plus the read-only user, organization, product code and
 * AUI version.
 */
namespace AlraLio.Utility.Installer
{
    public interface IInstallInfo
    {
        string AUI { set; get; }
        string UserName { get; }
        string Organization { get; }
        string ProductCode { get; }
        string AUIVersion { get; }
    }
}
