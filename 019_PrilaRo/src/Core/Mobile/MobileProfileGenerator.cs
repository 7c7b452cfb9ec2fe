/*
 * Turns measured colors into a display profile and returns its bytes. Each color is converted to
 * XYZ and wrapped as an XRColor. An XRDisplayProfile with a native white point is written to a
 * temp file named from the device and the current time, and the file is read back while the
 * profile object is still alive. The temp file is deleted on every path. profileFileName is set
 * before any failure can occur. If the interop profile object cannot be created, profileData is
 * null.
 */
using System.Collections.Generic;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Interop;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.Mobile
{
    [InjectedSingleton]
    public class MobileProfileGenerator : IMobileProfileGenerator
    {
        private readonly IFileUtility _fileUtility;
        private readonly IColorValueProvider _colorValueProvider;
        private readonly IDateTimeUtility _dateTimeUtility;
        private readonly ILogger _logger;

        public MobileProfileGenerator(IFileUtility fileUtility, IColorValueProvider colorValueProvider, ILogger logger, IDateTimeUtility dateTimeUtility)
        {
            _fileUtility = fileUtility;
            _colorValueProvider = colorValueProvider;
            _dateTimeUtility = dateTimeUtility;
            _logger = logger;
        }

        public void GenerateProfile(string deviceName, IList<IColor> measuredColors, out byte[] profileData, out string profileFileName)
        {
            var colorList = new List<IXRColor>();
            foreach (var color in measuredColors)
            {
                // XYZ values are taken as they are, or generated from the color's values when
                // absent.
                var colorValues = _colorValueProvider.GetOrGenerateXyz(color.ColorValues);
                var xrColor = new XRColor(XRColorSpace.XYZ, colorValues.Coords);
                colorList.Add(xrColor);
            }

            var profileParams = new XRProfileDisplayParams();
            profileParams.SetNativeWhitePoint();
            // The file name out value is assigned here, so callers get it even when profile
            // creation fails.
            var filePath = GetTempFilePath(deviceName, out profileFileName);

            try
            {
                using (new XRDisplayProfile(colorList, filePath, profileParams))
                {
                    // The file is read inside the using block, while the profile object still
                    // exists.
                    profileData = _fileUtility.ReadBytesFromFile(filePath);
                }
            }
            catch (InteropObjectCreationException ioe)
            {
                _logger.ErrorFormat("Unable to create mobile display profile:{0}{1}", System.Environment.NewLine, ioe);
                profileData = null;
                return;
            }
            finally
            {
                // Runs on success and on the caught failure, so no temp profile file is left
                // behind.
                _fileUtility.DeleteFile(filePath, false);
            }

            _logger.Info("Successfully generated mobile display profile.");
        }

        private string GetTempFilePath(string deviceName, out string profileFileName)
        {
            // Produces a name like "<device> <timestamp>", using the date utility's long directory
            // format.
            profileFileName = string.Format("{0} {1}", deviceName, _dateTimeUtility.NowLongDirFormat);

            var filePath = _fileUtility.CombinePath(_fileUtility.GetTempFolderPath(), profileFileName, false);
            // Any leftover file at the same path is removed before the profile is written.
            _fileUtility.DeleteFile(filePath, false);
            return filePath;
        }
    }
}
