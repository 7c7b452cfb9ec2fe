/*
 * Gives fixed 32-bit integer values names under a single enum type, so the rest of the program can
 * store, pass and compare these values by name instead of as raw numbers. The enum holds only
 * constants and has no behaviour of its own.
 */
namespace ProxyPort {
/// <summary>
/// The underlying type is the default int, so every value must fit in a signed 32-bit range. There
/// is no Flags attribute and the values are distinct, arbitrary numbers, so members are meant to be
/// used one at a time, not combined with bitwise operators. The default value of this type is 0,
/// which matches no member here, so an uninitialised field can be told apart from any real member.
/// </summary>
public enum mgTagSignature {
    /// <summary>
    /// This is the only negative member, so it cannot clash with any other value in the list.
    /// </summary>
    mgeTsMaxEnum                = -1,
    /// <summary>
    /// Members are listed in no numeric order. A cast from an int that is not listed still succeeds
    /// without an error, so code reading raw values should check them with Enum.IsDefined.
    /// </summary>
    mgeTsMcoColorantName12      = 1261515312,       
    mgeTsMcoColorantName11      = 1261515056,       
    mgeTsMcoColorantName10      = 1261514800,       
    mgeTsMcoColorantName9       = 1261451568,       
    mgeTsMcoColorantName8       = 1261451312,       
    mgeTsMcoColorantName7       = 1261451056,       
    mgeTsMcoColorantName6       = 1261450800,       
    mgeTsMcoColorantName5       = 1261450544,       
    mgeTsMcoColorantName4       = 1261450288,       
    mgeTsMcoColorantName3       = 1261450032,       
    mgeTsMcoColorantName2       = 1261449776,       
    mgeTsMcoColorantName1       = 1261449520,       
    mgeTsMcoLinkData            = 1279541588,       
    mgeTsMcoLinkDestination     = 1279546196,       
    mgeTsMcoLinkSource          = 1280528963,       
    mgeTsMcoDeviceData          = 1145394756,       
    mgeTsMcoLinkSettings        = 1280199507,       
    mgeTsMcoDestinationSettings = 1146311763,       
    mgeTsMcoSourceSettings      = 1397900115,       
    mgeTsMcoDeviceSettings      = 1145394771,       
    mgeTsMcoPrnParams           = 1836282983,       
    mgeTsChromaticAdaptation    = 1667785060,       
    mgeTsViewingConditions      = 1986618743,       
    mgeTsViewingCondDesc        = 1987405156,       
    mgeTsVideoCardGamma         = 1986226036,       
    mgeTsUcrBg                  = 1650877472,       
    mgeTsTechnology             = 1952801640,       
    mgeTsScreening              = 1935897198,       
    mgeTsScreeningDesc          = 1935897188,       
    mgeTsRedTRC                 = 1918128707,       
    mgeTsRedColorant            = 1918392666,       
    mgeTsPs2RenderingIntent     = 1886597737,       
    mgeTsPs2CSA                 = 1886597747,       
    mgeTsPs2CRD3                = 1886610483,       
    mgeTsPs2CRD2                = 1886610482,       
    mgeTsPs2CRD1                = 1886610481,       
    mgeTsPs2CRD0                = 1886610480,       
    mgeTsProfileSequenceDesc    = 1886610801,       
    mgeTsProfileDescription     = 1684370275,       
    mgeTsPreview2               = 1886545202,       
    mgeTsPreview1               = 1886545201,       
    mgeTsPreview0               = 1886545200,       
    mgeTsNamedColor2            = 1852009522,       
    mgeTsNamedColor             = 1852010348,       
    /// <summary>
    /// At 2004119668, this is the largest value listed, just under int.MaxValue of 2147483647.
    /// </summary>
    mgeTsMediaWhitePoint        = 2004119668,       
    mgeTsMediaBlackPoint        = 1651208308,       
    mgeTsMeasurement            = 1835360627,       
    mgeTsLuminance              = 1819635049,       
    mgeTsGreenTRC               = 1733579331,       
    mgeTsGreenColorant          = 1733843290,       
    mgeTsGrayTRC                = 1800688195,       
    mgeTsGamut                  = 1734438260,       
    mgeTsDeviceModelDesc        = 1684890724,       
    mgeTsDeviceMfgDesc          = 1684893284,       
    mgeTsCrdInfo                = 1668441193,       
    mgeTsCopyright              = 1668313716,       
    mgeTsCharTarget             = 1952543335,       
    mgeTsCalibrationDateTime    = 1667329140,       
    mgeTsBToA2                  = 1110589746,       
    mgeTsBToA1                  = 1110589745,       
    mgeTsBToA0                  = 1110589744,       
    mgeTsBlueTRC                = 1649693251,       
    mgeTsBlueColorant           = 1649957210,       
    mgeTsAToB2                  = 1093812786,       
    mgeTsAToB1                  = 1093812785,       
    mgeTsAToB0                  = 1093812784,       
};

}
