/*
 * Supplies branding for one display device: images come from the image cache, the instruction
 * texts for not-ready states throw instead of returning text, and user-initiated calibration is
 * reported as unsupported.
 */
namespace WelroLio.EyeOneDisplay.Core.Device {
    using System;
    using WelroLio.Core.Device;
    using WelroLio.Core.Utility;
    using System.Windows.Media.Imaging;
    using AlraLio.DeviceServices;

    public class EyeOneDisplayDeviceBrandingSet : DeviceBrandingSetBase, IEyeOneDisplayDeviceBrandingSet {
        public EyeOneDisplayDeviceBrandingSet(IXRDeviceWrapper deviceWrapper, IImageCache imageCache) {
            // Only the image cache is kept, and both image getters depend on it.
            _imageCache                                 = imageCache;
        }

        #region Instructions Properties

        /// <summary>
        /// Reading this or the next two instruction properties always throws
        /// NotImplementedException, so callers must not ask for them on this device.
        /// </summary>
        public override string IsNotCalibratedNotReadyToCalibrateInstructions {
            get { throw new NotImplementedException("The device should always be ready to calibrate."); }
        }
        
        public override string IsNotCalibratedReadyToCalibrateInstructions {
            get { throw new NotImplementedException("The device should always be ready to calibrate."); }
        }
        
        public override string IsCalibratedNotReadyToMeasureInstructions {
            get { throw new NotImplementedException("The device should always be ready to measure if calibrated."); }
        }

        #endregion

        #region Image Properties

        public override BitmapSource CalibrateImage {
            // Calibration shows the same picture as measurement.
            get { return MeasureImage; }
        }

        public override BitmapImage MeasureImage {
            // Looked up through the cache on every read rather than held in a field.
            get { return _imageCache.GetImageFromCallingAssembly("i1Display_Hanging.png"); }
        }

        #endregion

        #region Support Property Properties

        public override bool SupportsUserInitiatedCalibration {
            get { return false; }
        }

        #endregion
    }
}
