/*
 * Fourteen ordered head-replacement steps, from Warning (0) to Complete (13); removing and fitting
 * the head comes before reconnection and calibration.
 */
namespace InstrumentUtility.HeadReplacement
{
    public enum EHeadReplacementStep
    {
        Warning,
        UnplugDevice,
        PushInPinsAndRotate,
        DisconnectFlexCable,
        PullOffOldHead,
        PositionNewHead,
        AttachNewHead,
        PlugInFlexCable,
        LowerHeadAndVerifySnap,
        PlugInDevice,
        OpenCalTile,
        PositionOnCalCrosshair,
        PerformNewHeadCalibration,
        Complete
    }
}
