/*
 * Six laser alignment scenarios, from LaserAbove (0) to EndingBelow (5).
 */
namespace InstrumentUtility.LaserAlignment
{
    public enum ELaserAlignmentScenario
    {
        LaserAbove,
        LaserBelow,
        BeginningAbove,
        BeginningBelow,
        EndingAbove,
        EndingBelow
    }
}
