/*
 * Registers default color profiles once per process and converts colors into the monitor's color
 * space for display. The first construction runs Initialize, which finds the default profile
 * directory and, for the Lab, RGB, CMYK and 5- to 8-channel color spaces, opens an .icm file and
 * sets it as the global default profile. The estimate methods then build a perceptual transform
 * from the source space's default profile to the monitor profile. The monitor profile is either
 * supplied through SetUpMonitorProfile or loaded on first use from the system display profile, and
 * Dispose releases it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using ProxyPort;

namespace ATSIICore.Profiling
{
    public class ProfileDisplayModel : IDisposable
    {
        private static bool _sSetupDefaultProfiles;

        private static void Initialize()
        {
            if (_sSetupDefaultProfiles)
            {
                return;
            }

            string strProfileDir = GetDefaultProfileDirectory();
            OpenAndSetDefaultProfile($@"{strProfileDir}\AlraLio Generic Lab Profile.icm", mgColorSpace.mgeCsLab);
            OpenAndSetDefaultProfile($@"{strProfileDir}\AlraLio Generic RGB Profile.icm", mgColorSpace.mgeCsRgb);
            OpenAndSetDefaultProfile($@"{strProfileDir}\AlraLio Generic CMYK profile.icm", mgColorSpace.mgeCsCmyk);
            OpenAndSetDefaultProfile($@"{strProfileDir}\Def5Color.icm", mgColorSpace.mgeCs5color); // 5 color space
            OpenAndSetDefaultProfile($@"{strProfileDir}\Def6Color.icm", mgColorSpace.mgeCs6color); // 6 color space
            OpenAndSetDefaultProfile($@"{strProfileDir}\Def7Color.icm", mgColorSpace.mgeCs7color); // 7 color space
            OpenAndSetDefaultProfile($@"{strProfileDir}\Def8Color.icm", mgColorSpace.mgeCs8color); // 8 color space

            // The flag is set only after all seven profiles succeed, so a failure leaves it false
            // and the next construction tries the whole setup again.
            _sSetupDefaultProfiles = true;
        }

        /// <summary>
        /// Tries three locations in order: a DefaultProfiles folder under the startup directory,
        /// then a fixed setup path on the startup drive, then that path on the executing assembly's
        /// drive, which is returned without checking that it exists.
        /// </summary>
        private static string GetDefaultProfileDirectory()
        {
            string strStartupPath = Application.StartupPath;
            var directory = new DirectoryInfo($@"{strStartupPath}\DefaultProfiles");

            if (directory.Exists)
            {
                return directory.FullName;
            }

            // The first two characters are taken as the drive, so a startup path of C:\App gives
            // C:\ST\IntelliTrax\Setup\DefaultProfiles as the candidate.
            string driveLetter = strStartupPath.Substring(0, 2);
            string strProgramFilesPath = @"\ST\IntelliTrax\Setup\DefaultProfiles";
            string strUNCPathToStartupDir = $"{driveLetter}{strProgramFilesPath}";
            directory = new DirectoryInfo(strUNCPathToStartupDir);
            if (directory.Exists)
            {
                return directory.FullName;
            }

            string strFilePath = Assembly.GetExecutingAssembly().CodeBase;
            strFilePath = strFilePath.Replace("file:///", "");
            driveLetter = strFilePath.Substring(0, 2);
            strUNCPathToStartupDir = $@"{driveLetter}{strProgramFilesPath}";
            return strUNCPathToStartupDir;
        }

        private static void OpenAndSetDefaultProfile(string strPath, mgColorSpace mgColorSpace)
        {
            var newProfile = new CMgProfileStream();
            try
            {
                newProfile.Open(strPath, mgFileAccess.MGFA_READ, mgFileShare.MGFS_DENY_WRITE);
            }
            catch
            {
                throw new ApplicationException(
                    string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to open file {0}. Profiling was not configured correctly."), strPath));
            }

            // Setting the default is tried up to five times: each failure decrements the counter
            // and the fifth failure throws, while a success sets the counter to zero to leave the
            // loop.
            int counter = 5;
            while (counter > 0)
            {
                try
                {
                    CMgCmmGlobalStorage.set_DefaultProfile(mgColorSpace, newProfile);
                    counter = 0;
                }
                catch
                {
                    counter--;
                    if (counter == 0)
                    {
                        throw new ApplicationException($"Failed to set default profile file {strPath}. Profiling was not configured correctly.");
                    }
                }
            }
        }

        public ProfileDisplayModel()
        {
            Initialize();
        }

        private void SetSystemMonitorProfile()
        {
            m_colorMonitor?.Dispose();

            m_colorMonitor = new CMgProfileStream();
            string colorMonitorPath = CMgSystemTools.GetDisplayProfileName();
            // An empty display profile name falls back to the global default RGB profile instead
            // of opening a file.
            if (colorMonitorPath.Equals(""))
            {
                m_colorMonitor = CMgCmmGlobalStorage.get_DefaultProfile(mgColorSpace.mgeCsRgb);
            }
            else
            {
                m_colorMonitor.Open(colorMonitorPath, mgFileAccess.MGFA_READ, mgFileShare.MGFS_DENY_WRITE);
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        private void Dispose(bool bDisposing)
        {
            if (m_colorMonitor != null)
            {
                m_colorMonitor.Dispose();
                m_colorMonitor = null;
            }
        }

        /// <summary>
        /// The given stream is then used by both estimate methods and is disposed by this object's
        /// Dispose.
        /// </summary>
        public void SetUpMonitorProfile(CMgProfileStream monitorProfile)
        {
            m_colorMonitor = monitorProfile;
        }

        private CMgProfileStream m_colorMonitor;

        public mgColor[] EstimateDisplayReferenceColors(mgColor[] srcColors)
        {
            // The source color space comes from the first color only, so every color must share
            // its type, and an empty array throws here.
            mgColorSpace colorSpace = CMgColorTools.ColorTypeToColorSpace(srcColors[0].type);
            var arrProfiles = new CMgProfileStream[2];
            arrProfiles[0] = CMgCmmGlobalStorage.get_DefaultProfile(colorSpace);
            if (m_colorMonitor == null)
            {
                SetSystemMonitorProfile();
            }

            arrProfiles[1] = m_colorMonitor;

            var transform = new CMgTransform();

            // Index 0 is the source and index 1 the destination, so colors go from the default
            // profile of their own space to the monitor.
            transform.BuildTransform(arrProfiles, mgRenderingIntent.mgeRiPerceptual);
            return transform.TranslateColors(srcColors);
        }

        public mgColor[] EstimateDisplaySpectroColors(mgPatchData[] srcColors, mgIlluminantType it, mgObserver obs)
        {
            mgPatchData[] srcPatches;
            // The first patch's type decides for the whole array: spectral patches are converted
            // to Lab under the illuminant mapped from the type and observer, and Lab patches pass
            // through unchanged.
            if (srcColors[0].type == mgPatchType.mgePdtSpectral31)
            {
                mgIlluminant ill = CMgSpectralTools.MapStdIlluminant(it, obs);
                srcPatches = CMgSpectralTools.SpectroToLab(srcColors, obs, ill);
            }
            else if (srcColors[0].type == mgPatchType.mgePdtLab)
            {
                srcPatches = srcColors;
            }
            else
            {
                throw new ArgumentException("Invalid mgPatchData[] must be of type spectral or lab");
            }

            var arrProfiles = new CMgProfileStream[2];
            arrProfiles[0] = CMgCmmGlobalStorage.get_DefaultProfile(mgColorSpace.mgeCsLab);
            if (m_colorMonitor == null)
            {
                SetSystemMonitorProfile();
            }

            arrProfiles[1] = m_colorMonitor;

            var transform = new CMgTransform();

            transform.BuildTransform(arrProfiles, mgRenderingIntent.mgeRiPerceptual);
            var srcCol = new mgColor[srcPatches.Length];

            // Only L, a and b are copied into Lab colors, because the transform translates mgColor
            // values rather than patch data.
            for (int x = 0; x < srcPatches.Length; x++)
            {
                srcCol[x].type = mgColorType.mgeCtLab;
                srcCol[x].vals.Lab.L = srcPatches[x].vals.Lab.L;
                srcCol[x].vals.Lab.a = srcPatches[x].vals.Lab.a;
                srcCol[x].vals.Lab.b = srcPatches[x].vals.Lab.b;
            }

            return transform.TranslateColors(srcCol);
        }
    }
}
