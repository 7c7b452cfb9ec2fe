/*
 * Callback info kinds: state is 0 and status is 1, stored as ushort.
 */
namespace PrilaRo.Core.ZenviraLive
{
    public enum PLSDKCallbackInfoType : ushort
    {
        PL_CB_INFO_TYPE_STATE = 0,
        PL_CB_INFO_TYPE_STATUS
    }
}
