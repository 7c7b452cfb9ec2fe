using System;

namespace ATSIICore
{
    /// <summary>
    /// This is used to identify if a particular 
    /// executable is a trial or subscription version
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ApplicationTypeAttribute : Attribute
    {
        private readonly EApplicationType _applicationType;

        /// <summary>
        /// The enum value is stored as given and read back unchanged through ApplicationType.
        /// </summary>
        public ApplicationTypeAttribute(EApplicationType applicationType)
        {
            _applicationType = applicationType;
        }

        public EApplicationType ApplicationType
        {
            get { return _applicationType; }
        }
    }
}
