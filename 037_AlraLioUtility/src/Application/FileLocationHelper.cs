/*
 * Builds the folder paths the application uses for log, ini, profile, custom target and
 * calibration check files, all rooted at the ProgramData directory that WindowsHelper reports. The
 * company and product folder names come from ApplicationInformation, chosen by the three flags set
 * at construction, and they are looked up again on every call, so nothing is cached. The methods
 * only build path strings and never create or check folders. The ini, file-writer and calibration
 * check methods return the product folder itself, while the others append one fixed subfolder
 * name.
 */
using System.IO;

namespace AlraLio.Utility
    {
    /// <summary>
    /// Implementing both interfaces lets a single instance serve callers that need profile folders
    /// and callers that need calibration check folders.
    /// </summary>
    public class FileLocationHelper : IProfileDirectoryHelper, ICalibrationCheckDirectoryHelper
        {
        /// <summary>
        /// These are subfolder names appended to the product folder. Changing one moves where files
        /// are written and where existing ones are looked for.
        /// </summary>
        private const string LogDirectory = "LogFiles";
        private const string ProfileFolder = "Profiles";
        private const string CustomTargetsOutputFolder = "CustomTargetsOutput";
        private const string CustomTargetsInputFolder = "CustomTargets";

        /// <summary>
        /// Supplies the ProgramData root. The first public constructor takes it from the caller,
        /// and the second creates a default WindowsHelper.
        /// </summary>
        private readonly WindowsHelper _windowsHelper;
        /// <summary>
        /// The three flags are used only to pick the company and product folder names through
        /// ApplicationInformation.
        /// </summary>
        private readonly bool _isBelrero;
        private readonly bool _isCapricorn;
        private readonly bool _isDensityOnly;

        /// <summary>
        /// Leaves every field at its default, so _windowsHelper is null. A derived class built this
        /// way must override any method it calls.
        /// </summary>
        protected FileLocationHelper()
            {
            }

        public FileLocationHelper(WindowsHelper windowsHelper, bool isBelrero, bool isCapricorn, bool isDensityOnly)
            {
            _windowsHelper = windowsHelper;
            _isBelrero = isBelrero;
            _isCapricorn = isCapricorn;
            _isDensityOnly = isDensityOnly;
            }

        /// <summary>
        /// Convenience overload that supplies a new WindowsHelper and passes the flags through
        /// unchanged.
        /// </summary>
        public FileLocationHelper(bool isBelrero, bool isCapricorn, bool isDensityOnly)
            : this(new WindowsHelper(), isBelrero, isCapricorn, isDensityOnly)
            {
            }

        public virtual string GetLogFileDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            // Every folder below is rooted at ProgramData, then company, then product, e.g.
            // ProgramData\PelmeZa\PelmeZa Shop Floor Control\LogFiles.
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            // Example: with root C:\ProgramData, company folder A and product folder B, the result
            // is C:\ProgramData\A\B\LogFiles.
            return Path.Combine(productPath, LogDirectory);
            }

        /// <summary>
        /// Ini files go directly in the product folder, with no subfolder appended.
        /// </summary>
        public virtual string GetIniFileDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return productPath;

            }


        /// <summary>
        /// Returns the same folder as GetIniFileDirectory.
        /// </summary>
        public virtual string GetFileWriterDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return productPath;
            }

        /// <summary>
        /// Profiles get their own subfolder under the product folder.
        /// </summary>
        public virtual string GetProfileOutputDirectory()
            {

            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return Path.Combine(productPath, ProfileFolder);
            }

        public virtual string GetCustomTargetsOutputDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return Path.Combine(productPath, CustomTargetsOutputFolder);
            }

        /// <summary>
        /// Input and output custom targets are kept in separate sibling subfolders.
        /// </summary>
        public virtual string GetCustomTargetsInputDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return Path.Combine(productPath, CustomTargetsInputFolder);
            }

        /// <summary>
        /// Calibration check output also lands in the product folder root, the same path as the ini
        /// and file-writer folders.
        /// </summary>
        public virtual string GetCalibrationCheckOutputDirectory()
            {
            var companyName = AlraLio.Utility.Application.ApplicationInformation.GetCompanyName(_isBelrero);
            var productName = AlraLio.Utility.Application.ApplicationInformation.GetProductName(_isBelrero, _isCapricorn, _isDensityOnly);
            var localappdata = _windowsHelper.GetProgramDataDirectory();
            var companyBasePath = Path.Combine(localappdata, companyName);
            var productPath = Path.Combine(companyBasePath, productName);

            return productPath;
            }
		}

	}
