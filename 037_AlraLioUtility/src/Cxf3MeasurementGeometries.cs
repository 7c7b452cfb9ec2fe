/*
 * Lists measurement geometry kinds, including Other and Unknown, internal to this assembly.
 */
namespace AlraLio.Utility
{
    enum Cxf3MeasurementGeometries
    {
        FortyFiveZero,
        ZeroFortyFive,
        SphericalSpecularIncluded,
        SphericalSpecularExcluded,
        MultiAngle,
        Other,
        Unknown
    }
}
