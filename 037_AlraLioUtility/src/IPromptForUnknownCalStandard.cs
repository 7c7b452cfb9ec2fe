/*
 * Maps a colour name to a calibration space type, with a separate Initialize step.
 */
using AlraLio.ColorEnumerations;

namespace AlraLio.Utility
{
    public interface IPromptForUnknownCalStandard
    {
        void Initialize();
        ECalSpaceType PromptForColor(string colorName);
    }
}
