/*
 * Value holder for a drive's free and needed space, with a check that free space exceeds the need.
 */
namespace CxFLoader
{
    class DiskInfo : IDiskInfo
    {
        private string drive;
        /// <summary>
        /// Units are whatever the caller supplies; the comparison only needs both values in the
        /// same unit.
        /// </summary>
        private long availableDiskSpace;
        private long requiredDiskSpace;

        public DiskInfo(string drive, long availableDiskSpace, long requiredDiskSpace)
        {
            this.drive = drive;
            this.availableDiskSpace = availableDiskSpace;
            this.requiredDiskSpace = requiredDiskSpace;
        }

        #region IDiskInfo Members

        public string Drive
        {
            get { return drive; }
        }

        public long AvailableDiskSpace
        {
            get { return availableDiskSpace; }
            set { availableDiskSpace = value; }
        }

        public long RequiredDiskSpace
        {
            get { return requiredDiskSpace; }
            set { requiredDiskSpace = value; }
        }

        /// <summary>
        /// The test is strictly greater, so equal values such as 1000 available and 1000 required
        /// count as not enough.
        /// </summary>
        public bool EnoughDiskSpace
        {
            get { return AvailableDiskSpace > RequiredDiskSpace; }
        }

        #endregion
    }
}
