/*
 * Names three keyboard states: NORMAL, SHIFT and CONTROL_ALT.
 */
namespace AlraLio.Utility.Keyboard
{
    public enum EKeyboardCombination
    {
        NORMAL,
        SHIFT,
        CONTROL_ALT
    }
}
