/*
 * Supplies the branding for this device: a fixed display name, one image from the calling
 * assembly's resources shown for both calibration and measurement, and no user-started
 * calibration. Only the image cache passed to the constructor is used.
 */
using System;
using System.Windows.Media.Imaging;
using WelroLio.Core.Device;
using WelroLio.Core.Utility;
using AlraLio.DeviceServices;

namespace DeviceColorMunkiSmilePlugin.Core.Device
{
    public class ColorMunkiSmileDeviceBrandingSet : DeviceBrandingSetBase, IColorMunkiSmileDeviceBrandingSet
    {
        public ColorMunkiSmileDeviceBrandingSet( IXRDeviceWrapper deviceWrapper, IImageCache imageCache )
        {
            // Only the image cache is kept; each image property read asks it for the picture
            // again.
            _imageCache = imageCache;
        }

        #region Properties

        /// <summary>
        /// The three not-ready instruction texts throw when read, so callers must query them only
        /// for states this device is treated as never entering.
        /// </summary>
        public override string IsNotCalibratedNotReadyToCalibrateInstructions
        {
            get { throw new NotImplementedException("The device should always be ready to calibrate."); }
        }

        public override string IsNotCalibratedReadyToCalibrateInstructions
        {
            get { throw new NotImplementedException("The device should always be ready to calibrate."); }
        }

        public override string IsCalibratedNotReadyToMeasureInstructions
        {
            get { throw new NotImplementedException("The device should always be ready to measure if calibrated."); }
        }

        /// <summary>
        /// Calibration reuses the measuring image, so both states show the same picture.
        /// </summary>
        public override BitmapSource CalibrateImage
        {
            get { return MeasureImage; }
        }

        public override BitmapImage MeasureImage
        {
            get { return _imageCache.GetImageFromCallingAssembly("colorMunkiSmile_Hanging.png"); }
        }

        public override bool SupportsUserInitiatedCalibration
        {
            get { return false; }
        }

        /// <summary>
        /// Returned as true alongside CustomDisplayName, which supplies the fixed name string.
        /// </summary>
        public override bool HasCustomName
        {
            get { return true; }
        }

        public override string CustomDisplayName
        {
            get { return "ColorMunki Smile"; }
        }

        #endregion
    }
}
