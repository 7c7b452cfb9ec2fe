namespace AlraLio.Utility.USB
{
    /// <summary>
    /// Defines a delegate to use to get notifications when usb connections have changed
    /// </summary>
    public delegate void UsbWatcherEvent();

    /// <summary>
    /// Defines an interface for a USbWatcher which can watch devices and subsequently make use of this data (used for mock testing)
    /// </summary>
    public interface IUsbWatcher
    {
        /// <summary>
        /// The event carries no details, so handlers must query again, e.g. through IXRUsbFinder,
        /// to learn what changed.
        /// </summary>
        event UsbWatcherEvent UsbConnectionsChanged;
    }
}
