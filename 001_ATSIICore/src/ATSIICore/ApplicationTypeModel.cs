/*
 * Works out which application type the running program is, once in the constructor and again on
 * each ResetAppLevel call. ReadApplicationType asks GetDebugAppLevel for an override first.
 * Because that method returns NOT_SET, the type comes from the ApplicationTypeAttribute on the
 * entry assembly. ApplicationType and the two Is… helpers then only read the stored value.
 */
namespace ATSIICore
{
    using System;
    using System.Diagnostics;
    using System.Reflection;

    public class ApplicationTypeModel : IApplicationTypeModel
    {
        private const string DebugAppLevelFilename = @"C:\ST\IntelliTrax\Setup\DeveloperEnvironmentResources\DebugConfig";
        private EApplicationType _applicationType;

        public ApplicationTypeModel()
        {
            ReadApplicationType();
        }

        public EApplicationType ApplicationType
        {
            get
            {
                return _applicationType;
            }
        }

        public bool IsEasyTraxApplication()
        {
            return ApplicationType == EApplicationType.EASYTRAX;
        }

        public bool IsIntelliTraxApplication()
        {
            return ApplicationType == EApplicationType.INTELLITRAX;
        }

        private void ReadApplicationType()
        {
            _applicationType = GetDebugAppLevel();

            // NOT_SET means no override was given, so the entry assembly decides.
            if (_applicationType == EApplicationType.NOT_SET)
            {
                Assembly assemblyExecutingProgram = Assembly.GetEntryAssembly();

                _applicationType = GetApplicationTypeFromAssembly(assemblyExecutingProgram);
            }
        }

        private static EApplicationType GetApplicationTypeFromAssembly(Assembly assembly)
        {
            // GetEntryAssembly can return null, for example when the process was started from
            // unmanaged code, and that case falls back to INTELLITRAX.
            if (assembly == null)
            {
                return EApplicationType.INTELLITRAX;
            }

            object[] attributes = assembly.GetCustomAttributes(typeof(ApplicationTypeAttribute), false);

            // An entry assembly without the attribute is an error rather than a default. If it
            // carries more than one, only the first is used.
            if (attributes.Length == 0)
            {
                throw new ApplicationException("Invalid application type detected");
            }

            return ((ApplicationTypeAttribute)attributes[0]).ApplicationType;
        }

        /// <summary>
        /// Calls to this method are kept only in callers built with the DEBUG symbol. Elsewhere the
        /// type stays as it was read at construction.
        /// </summary>
        [Conditional("DEBUG")]
        public void ResetAppLevel()
        {
            ReadApplicationType();
        }

        private static EApplicationType GetDebugAppLevel()
        {
            return EApplicationType.NOT_SET;
        }
    }
}
