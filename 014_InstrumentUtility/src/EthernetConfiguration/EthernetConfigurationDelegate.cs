/*
 * Callback signature that delivers a queried Ethernet configuration object.
 */
using ATSIICore.Measurement.Capricorn;

namespace InstrumentUtility.EthernetConfiguration
{
    public delegate void EthernetConfigurationDelegate(TCapricornEthernetConfiguration ethernetConfiguration);
}
