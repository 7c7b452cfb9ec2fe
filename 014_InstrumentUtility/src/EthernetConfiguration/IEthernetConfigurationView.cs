/*
 * View contract for editing Ethernet settings: five readable and writable address fields, an
 * address-mode selector, a write-only enable flag for each field, apply and revert buttons with
 * their own enable flags, and events for apply, revert and mode selection.
 */
using ATSIICore.Measurement.Capricorn;
using AlraLio.Utility;

namespace InstrumentUtility.EthernetConfiguration
{
    public interface IEthernetConfigurationView
    {
        event GenericEventHandler ApplyEvent;
        event GenericEventHandler RevertEvent;
        event AddressModeSelectedDelegate AddressModeSelectedEvent;

        bool RevertEnabled
        {
            set;
        }

        bool ApplyEnabled
        {
            set;
        }

        /// <summary>
        /// The address text properties have both getters and setters, so the presenter can fill
        /// them from a queried configuration and read them back as the string arguments that
        /// LoadEthernetConfiguration takes.
        /// </summary>
        string IPAddress
        {
            get;
            set;
        }

        string SubnetMask
        {
            get;
            set;
        }

        string GatewayAddress
        {
            get;
            set;
        }

        string PrimaryDNS
        {
            get;
            set;
        }

        string SecondaryDNS
        {
            get;
            set;
        }

        /// <summary>
        /// The selected mode can be both read and written, and a change of mode is also announced
        /// through AddressModeSelectedEvent with the chosen value.
        /// </summary>
        EAddressMode SelectedAddressMode
        {
            get;
            set;
        }

        /// <summary>
        /// The per-field enable flags are write-only and let the presenter lock or unlock each
        /// address field on its own.
        /// </summary>
        bool IPAddressEnabled
        {
            set;
        }

        bool SubnetMaskEnabled
        {
            set;
        }

        bool GatewayAddressEnabled
        {
            set;
        }

        bool PrimaryDNSEnabled
        {
            set;
        }

        bool SecondaryDNSEnabled
        {
            set;
        }
    }
}
