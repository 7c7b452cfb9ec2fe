/*
 * Abstracts the current time, the tick count, comparison, and subtraction of dates and spans.
 */
namespace AlraLio.Utility
{
    public interface IDateTime
    {
        IDateTime Now { get;}

        int CompareTo(IDateTime time);

        long Ticks { get; }

        System.TimeSpan Subtract(IDateTime time);

        IDateTime Subtract(System.TimeSpan span);
    }
}
