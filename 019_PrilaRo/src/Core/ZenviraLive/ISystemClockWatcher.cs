namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Checks the system clock.
    /// </summary>
    public interface ISystemClockWatcher
    {
        /// <returns>true if the check passed</returns>
        bool CheckIsSystemTimeValid( );
    }
}
