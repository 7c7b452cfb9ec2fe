/*
 * Model contract for instrument Ethernet settings. Querying and loading each have a completion
 * event and a failure event; the load failure event carries a message. Connection status is
 * offered both as an IsConnected() call and as a bool event.
 */
using ATSIICore.Measurement.Capricorn;
using AlraLio.Utility;

namespace InstrumentUtility.EthernetConfiguration
{
    public interface IEthernetConfigurationModel
    {
        event EthernetConfigurationDelegate EthernetConfigurationQueryCompleteEvent;
        event GenericEventHandler EthernetConfigurationQueryFailedEvent;
        event GenericEventWithBoolHandler ConnectionState;
        event GenericEventHandler LoadEthernetConfigurationCompleteEvent;
        event GenericEventWithStringHandler LoadEthernetConfigurationFailedEvent;

        void QueryEthernetConfiguration();
        bool IsConnected();
        /// <summary>
        /// Every address is passed as a plain string, so nothing in this signature checks its
        /// format.
        /// </summary>
        void LoadEthernetConfiguration(string ipAddress, string subnetMask, string gateway, string primaryDNS, string secondaryDNS, EAddressMode addressMode);
    }
}
