namespace AlraLio.Utility
{
    /// <summary>
    /// implemnts inbox interface that can have custom file extensions.
    /// </summary>
    public class GenericInbox : InboxBase
    {
        /// <summary>
        /// Null only when the protected constructor was used, and in that case
        /// GetValidFileExtensions returns null.
        /// </summary>
        private string[] m_strFileExtensions;

        /// <summary>
        /// Constructor that sets the directories and the legal file extensions
        /// </summary>
        /// <param name="strRootDir">Root directory from which to create the directory inside</param>
        /// <param name="strDirectoryName">The directory to build</param>
        /// <param name="strFileExtensions">The array of file extensions that are considered legal for this object</param>
        public GenericInbox(string strRootDir,
            string strDirectoryName,
            string[] strFileExtensions)
            : base(strRootDir, strDirectoryName)
        {
            // Rejected here so the extensions list can never be null when the public constructor
            // is used. An empty array is accepted.
            if (strFileExtensions == null)
            {
                throw new System.ArgumentNullException("strFileExtensions");
            }

            m_strFileExtensions = strFileExtensions;
        }

        /// <summary>
        /// Default constructor needed for concreate class
        /// </summary>
        protected GenericInbox()
        {
        }
        /// <returns>the extensions array</returns>
        public override string[] GetValidFileExtensions()
        {
            // The caller's array is returned without a copy, so changes made through either
            // reference are seen by both.
            return m_strFileExtensions;
        }
    }
}
