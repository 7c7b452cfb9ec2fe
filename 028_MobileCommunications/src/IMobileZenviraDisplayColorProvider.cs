/*
 * Supplies named CMYK colors by index, and userState is passed through unchanged on each call.
 */
namespace MobileCommunications
{
    public interface IMobileZenviraDisplayColorProvider
    {
        uint GetColorCount(object userState);
        string GetColorName(uint index, object userState);
        void GetColorCmyk(uint index, out byte c, out byte m, out byte y, out byte k, object userState);
    }
}
