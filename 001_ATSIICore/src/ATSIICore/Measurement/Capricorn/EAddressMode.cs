namespace ATSIICore.Measurement.Capricorn
{
       /// <summary>Address Modes for the Network Configuration</summary>
    public enum EAddressMode
        {
            /// <summary>
            /// Numbering starts at 1; AddressMode_MAX marks the end of the range.
            /// </summary>
            StaticIP = 1,
            DHCP,
            DHCP_withAutoIP,
            AddressMode_MAX
        };
} // namespace ATSIICore.Measurement.Capricorn
