namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// Wraps paper info together with a flag that tells whether any has been set yet.
    /// </summary>
    public class CapricornPaperInfoHolder : ICapricornPaperInfoHolder
    {
        private TCapricornPaperInfo paperInfo;
        private bool hasPaperInfo;

        public CapricornPaperInfoHolder()
        {
            // Stays false until SetPaperInfo is called, so the default-constructed paperInfo must
            // not be read as real data.
            hasPaperInfo = false;
        }

        public CapricornPaperInfoHolder(TCapricornPaperInfo paperInfo)
        {
            SetPaperInfo(paperInfo);
        }

        public void SetPaperInfo(TCapricornPaperInfo myPaperInfo)
        {
            paperInfo = myPaperInfo;
            // Setting any value, even a default struct, marks the holder as having paper info.
            hasPaperInfo = true;
        }

        public bool HasPaperInfo()
        {
            return hasPaperInfo;
        }

        public TCapricornPaperInfo PaperInfo
        {
            get
            {
                return paperInfo;
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(CapricornPaperInfoHolder other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            // Holders that differ in whether paper info was set are never equal, whatever the
            // stored values.
            if (HasPaperInfo() != other.HasPaperInfo())
            {
                return false;
            }

            return other.paperInfo.Equals(paperInfo) && other.hasPaperInfo.Equals(hasPaperInfo);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so a derived type never compares equal to this one.
            if (obj.GetType() != typeof(CapricornPaperInfoHolder)) return false;
            return Equals((CapricornPaperInfoHolder)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, so equal holders give equal hash
            // codes.
            return paperInfo.GetHashCode()*397 ^ hasPaperInfo.GetHashCode();
        }
    }
}
