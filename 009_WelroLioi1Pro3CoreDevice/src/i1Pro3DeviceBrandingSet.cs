/*
 * Supplies the instruction text, instruction images and fixed device flags that the shared
 * branding base class asks for, specialised for one measurement device. Text comes from the
 * localized resources, images are fetched from the image cache by file name on each read, and the
 * flags are constants.
 */
using System.Windows.Media.Imaging;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;
using WelroLio.i1Pro3.Properties;
using AlraLio.DeviceServices;

namespace WelroLio.i1Pro3.Core.Device
{
    public class i1Pro3DeviceBrandingSet : DeviceBrandingSetBase, Ii1Pro3DeviceBrandingSet
    {
        private readonly IXRDeviceWrapper _deviceWrapper;
        private readonly IImageCache _imageCache;
        private readonly ILogger _logger;

        public i1Pro3DeviceBrandingSet(IXRDeviceWrapper deviceWrapper, IImageCache imageCache, ICultureUtility cultureUtility, ILogger logger)
        {
            _deviceWrapper = deviceWrapper;
            _imageCache = imageCache;
            _logger = logger;
            // Resources.Culture is static, so this sets the culture for every later lookup through
            // Resources, not just this instance's strings.
            Resources.Culture = cultureUtility.CurrentThreadCulture;
        }

        /// <summary>
        /// Both not-calibrated states show the same text, because this getter forwards to the
        /// ready-to-calibrate one.
        /// </summary>
        public override string IsNotCalibratedNotReadyToCalibrateInstructions
        {
            get { return IsNotCalibratedReadyToCalibrateInstructions; }
        }
        public override string IsNotCalibratedReadyToCalibrateInstructions
        {
            get { return Resources.i1Pro3DeviceBrandingSet_IsNotCalibratedReadyToCalibrateInstructions; }
        }
        public override string IsCalibratedNotReadyToMeasureInstructions
        {
            get
            {
                // This state is treated as an error: it is logged and null is returned instead of
                // instructions, so callers must handle null.
                _logger.Error("The device should always be ready to measure if calibrated.");
                return null;
            }
        }
        public override BitmapSource CalibrateImage
        {
            get { return _imageCache.GetImageFromCallingAssembly("Calibrate_Instruction.png"); }
        }
        public override BitmapImage MeasureImage
        {
            get { return _imageCache.GetImageFromCallingAssembly("i1Pro3-side_small.png"); }
        }
        public override BitmapSource CalibrateInstructions
        {
            // Forwards to CalibrateImage, so both properties give the same image lookup.
            get { return CalibrateImage; }
        }
        public override bool IsEyeOneProGen2
        {
            // These flags are constants: never the older generation, always a measurement device.
            get { return false; }
        }
        public override bool IsMeasurementDevice
        {
            get { return true; }
        }
    }
}
