/*
 * Handler replies: 0 continues normally, -1 breaks, -2 aborts.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public enum PLSDKCallbackReturn
    {
        PL_CB_RETURN_NORMAL = 0,
        PL_CB_RETURN_BREAK = -1,
        PL_CB_RETURN_ABORT = -2
    }
}
