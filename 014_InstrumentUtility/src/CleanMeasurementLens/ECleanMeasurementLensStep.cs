/*
 * Four ordered lens-cleaning steps, from Warning (0) to LowerReadHead (3).
 */
namespace InstrumentUtility.CleanMeasurementLens
{
    public enum ECleanMeasurementLensStep
    {
        Warning,
        LiftReadHead,
        BlowAir,
        LowerReadHead
    }
}
