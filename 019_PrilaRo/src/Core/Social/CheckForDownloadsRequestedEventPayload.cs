using WelroLio.Core;

namespace PrilaRo.Core.Social
{
    /// <summary>
    /// Event used when Check For Downloads dialog need user refresh of its Download availability, as it is not auto-triggered.
    /// </summary>
    [IsImmutable]
    public class CheckForDownloadsRequestedEventPayload
    {
    }
}
