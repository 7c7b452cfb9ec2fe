/*
 * Supplies the path, exit codes and command-line arguments for launching a separate license
 * registration executable.
 */
namespace AlraLio.Utility
{
    public class LicenseRegistrationAppInfo
    {
        public virtual string GetLicenseRegistrationEXEPath()
        {
            // The bare file name is checked against the current working directory. If it is not
            // found, a path three levels up into a Release build output is returned without
            // checking that it exists.
            if (System.IO.File.Exists(LICENSE_REGISTRATION_EXE))
            {
                return LICENSE_REGISTRATION_EXE;
            }
            else
            {
                return @"..\..\..\LicenseRegistration\bin\Release\LicenseRegistration.exe";
            }
        }
        private const string LICENSE_REGISTRATION_EXE = "LicenseRegistration.exe";

        public static readonly int REGISTRATION_SUCCESS_EXIT_CODE = 0;
        public static readonly int REGISTRATION_NO_SUCCESS_EXIT_CODE = 1;

        public virtual string CreateLicenseRegistrationCommandLineArgs(string productCode, string auiNumber)
        {
            // For product code "A1" and number "77", this gives "-productCode:A1 -auiNumber:77".
            return string.Format(@"-productCode:{0} -auiNumber:{1}", productCode, auiNumber);
        }
    }
}
