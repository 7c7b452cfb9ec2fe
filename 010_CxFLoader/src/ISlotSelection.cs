/*
 * Fills in a slot by reference; the visitor treats a false return as a cancel.
 */
namespace CxFLoader
{
    public interface ISlotSelection
    {
        bool SelectSlot(ref short selectedSlot);
    }
}
