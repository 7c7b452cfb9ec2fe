/*
 * Declares a factory that builds a mobile session from host and port.
 */
using MobileCommunications;

namespace PrilaRo.Core.Mobile
{
    public interface IZenviraMobileFactory
    {
        IMobileZenviraServiceSession  CreateMobileSession(string hostname, ushort port);
    }
}
