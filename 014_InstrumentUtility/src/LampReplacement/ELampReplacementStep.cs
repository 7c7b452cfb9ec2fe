/*
 * Twenty-two ordered lamp-replacement steps, from Warning (0) to Complete (21): disassembly, lamp
 * swap, reassembly, reconnection, then calibration. Inserting a member shifts the value of every
 * later one.
 */
namespace InstrumentUtility.LampReplacement
{
    public enum ELampReplacementStep
    {
        Warning,
        UnplugDevice,
        PushInPinsAndRotate,
        RemoveCoverScrews,
        LowerHead,
        RemoveCover,
        Disconnect3WireConnector,
        RemoveRetainerRing,
        RemoveLampAssembly,
        RemoveNewAssemblyCap,
        InsertLampAssembly,
        AttachRetainerRing,
        Connect3WireConnector,
        PutCoverOn,
        RaiseHead,
        AttachCoverScrews,
        LowerHeadAndVerifySnap,
        PlugInDevice,
        OpenCalTile,
        PositionOnCalCrosshair,
        PerformNewLampCalibration,
        Complete
    }
}
