/*
 * Progress callback that pairs an integer percentage complete with a status text.
 */
namespace InstrumentUtility.FirmwareLoader
{
    public delegate void FirmwareLoadStatus(int percentageComplete, string status);
}
