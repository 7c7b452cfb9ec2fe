/*
 * Ten ordered laser-alignment steps, from AdjustPaperStops (0) to LaserAdjustmentScenarios (9);
 * this sequence has no Complete member.
 */
namespace InstrumentUtility.LaserAlignment
{
    public enum ELaserAlignmentStep
    {
        AdjustPaperStops,
        PlaceSheet,
        HeadOnFirstPatch,
        PlaceMagnets,
        HeadOnLastPatch,
        RepositionHeadOnFirstPatch,
        VerifyLaserAlignment,
        RemoveAllenWrench,
        DescribeAdjustmentPoints,
        LaserAdjustmentScenarios
    }
}
