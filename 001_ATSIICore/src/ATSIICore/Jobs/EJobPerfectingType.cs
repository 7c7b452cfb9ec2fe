namespace ATSIICore.Jobs
{
    /// <summary>
    /// Summary description for EPerfectingMode.
    /// </summary>
    public enum EJobPerfectingType
    {
        /// <summary>
        /// ENotPerfected is 0; the other types follow as 1 and 2.
        /// </summary>
        ENotPerfected = 0,
        EPerfecting,
        ESuperPerfector,
    };
}
