/*
 * Callback signature that carries the EAddressMode chosen on the Ethernet configuration view.
 */
using ATSIICore.Measurement.Capricorn;

namespace InstrumentUtility.EthernetConfiguration
{
    public delegate void AddressModeSelectedDelegate(EAddressMode addressMode);
}
