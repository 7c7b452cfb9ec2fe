/*
 * Supplies the ColorMunki device's branding: localized instruction strings with the device display
 * name filled in, and calibration and measurement images taken from the image cache. The
 * constructor gets a level model factory from the injection container and uses it to build a level
 * model for the same device wrapper. On every image read, that model's IsPhoto flag decides
 * whether the photo or the design variant of an image is loaded. The text comes from the resource
 * class, using the culture set when the constructor runs.
 */
using System.Windows.Media.Imaging;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;
using AlraLio.DeviceServices;
using WelroLio.ColorMunki.Properties;

namespace WelroLio.ColorMunki.Core.Device
{
    public class ColorMunkiDeviceBrandingSet : DeviceBrandingSetBase, IColorMunkiDeviceBrandingSet
    {
        private readonly IXRDeviceWrapper _deviceWrapper;
        private readonly IImageCache _imageCache;
        private readonly IColorMunkiDeviceLevelModel _colorMunkiDeviceLevelModel;

        public ColorMunkiDeviceBrandingSet(IXRDeviceWrapper deviceWrapper, IImageCache imageCache, IInjectionContainer injectionContainer, ICultureUtility cultureUtility)
        {
            _deviceWrapper = deviceWrapper;
            _imageCache = imageCache;
            // The factory is looked up from the container at construction instead of being
            // injected, and the model it creates gets the same wrapper passed here.
            IColorMunkiDeviceLevelModelFactory colorMunkiDeviceLevelModelFactory = injectionContainer.GetInstance<IColorMunkiDeviceLevelModelFactory>();
            _colorMunkiDeviceLevelModel = colorMunkiDeviceLevelModelFactory.Create(deviceWrapper);
            // This sets the culture on the static resource class, so it affects every later lookup
            // through that class, not just this instance. A thread culture change after
            // construction is not seen until this line runs again.
            Resources.Culture = cultureUtility.CurrentThreadCulture;
        }

        public override string IsNotCalibratedNotReadyToCalibrateInstructions
        {
            // The resource text is a format string. Its placeholder receives the device display
            // name, which is read again on each get.
            get { return string.Format(Resources.ColorMunkiDeviceBrandingSet_IsNotCalibratedNotReadyToCalibrateInstructions, _deviceWrapper.DisplayName); }
        }

        public override string IsNotCalibratedReadyToCalibrateInstructions
        {
            get { return string.Format(Resources.ColorMunkiDeviceBrandingSet_IsNotCalibratedReadyToCalibrateInstructions, _deviceWrapper.DisplayName); }
        }

        public override string IsCalibratedNotReadyToMeasureInstructions
        {
            get { return string.Format(Resources.ColorMunkiDeviceBrandingSet_IsCalibratedNotReadyToMeasureInstructions, _deviceWrapper.DisplayName); }
        }

        public override BitmapSource CalibrateImage
        {
            get { return GetImage("SumoCalibrateDesign.png", "SumoCalibratePhoto.png"); }
        }

        public override BitmapImage MeasureImage
        {
            get { return GetImage("SumoReflectiveDesign.png", "SumoReflectivePhoto.png"); }
        }

        public override BitmapSource CalibrateInstructions
        {
            // This reuses CalibrateImage, so it follows the same photo or design choice.
            get { return CalibrateImage; }
        }

        public override BitmapImage CalibrateFromAboveInstructions
        {
            get { return _imageCache.GetImageFromCallingAssembly("ArrowCalibrateFromAbove.png"); }
        }

        public override BitmapImage CalibrateFromBelowInstructions
        {
            get { return _imageCache.GetImageFromCallingAssembly("ArrowCalibrateFromBelow.png"); }
        }

        /// <summary>
        /// IsPhoto is read on each call. For example, when it is true CalibrateImage loads
        /// SumoCalibratePhoto.png, otherwise SumoCalibrateDesign.png.
        /// </summary>
        private BitmapImage GetImage(string designImageName, string photoImageName)
        {
            string imageNameKey = _colorMunkiDeviceLevelModel.IsPhoto ? photoImageName : designImageName;
            return _imageCache.GetImageFromCallingAssembly(imageNameKey);
        }

        public override bool IsMeasurementDevice
        {
            get { return true; }
        }
    }
}
