/*
 * Test double for IApplicationTypeSettings whose public fields each back the read-only property
 * with the same name minus "Value", so a test sets the fields and the code under test reads them
 * through the interface.
 */
namespace ATSIICore
{
    public class ApplicationOptionsMock : IApplicationTypeSettings 
    {
        public bool IsDensityOnlyValue;
        public bool IsCapricornValue;
        public bool IsBelreroValue;
        
        public bool IsProfilingAUIEnabledValue;
        public EApplicationType ApplicationTypeValue;

        public bool IsDensityOnly { get { return IsDensityOnlyValue; } }
        public bool IsCapricorn { get { return IsCapricornValue; } }
        public bool IsBelrero { get { return IsBelreroValue; } }

        public bool IsProfilingAUIEnabled { get { return IsProfilingAUIEnabledValue; } }
        public EApplicationType ApplicationType { get { return ApplicationTypeValue; } }
    }
}
