/*
 * Creates mobile service sessions for a host and port by delegating to MobileZenviraCommunicator's
 * static factory, behind an injectable singleton interface.
 */
using MobileCommunications;
using WelroLio.Core.Config;

namespace PrilaRo.Core.Mobile
{
    [InjectedSingleton]
    public class ZenviraMobileFactory : IZenviraMobileFactory
    {
        public IMobileZenviraServiceSession CreateMobileSession(string hostname, ushort port)
        {
            return MobileZenviraCommunicator.CreateMobileSession(hostname, port);
        }
    }
}
