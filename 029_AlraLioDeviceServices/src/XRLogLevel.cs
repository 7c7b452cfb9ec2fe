namespace AlraLio.DeviceServices
{
    /// <summary>
    /// The level of the log message
    /// </summary>
    public enum XRLogLevel : int
    {
        /// <summary>
        /// Messages that are diagnostic in nature
        /// </summary>
        Runtime = 0,
        
        /// <summary>
        /// Debug level messages are diagnostic in nature
        /// </summary>
        Debug,

        /// <summary>
        /// Informational level messages are purely informational in nature, and have no
        /// impact whatsoever on the stability of the system or its evironment
        /// </summary>
        Info,

        /// <summary>
        /// Warning level messages signify a possible stability impact to a portion of the running system
        /// </summary>
        Warning,

        /// <summary>
        /// Error level messages signify a stability impact to a portion of the running system
        /// </summary>
        Error,

        /// <summary>
        /// No message of this log level will be logged (especially meant to disable logging)
        /// </summary>
        None
    }
}
