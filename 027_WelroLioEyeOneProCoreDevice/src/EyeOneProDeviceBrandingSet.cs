/*
 * Supplies the text and images shown to the user while an instrument is calibrated and measured.
 * It picks between two image sets by reading a hardware revision attribute from the device wrapper
 * each time an image is requested. Instruction text is filled with the wrapper's display name,
 * using the culture set at construction.
 */
using WelroLio.Core.Device;
using WelroLio.Core.Utility;
using System.Windows.Media.Imaging;
using AlraLio.DeviceServices;
using WelroLio.Core.Config;

namespace WelroLio.EyeOnePro.Core.Device
{
  public class EyeOneProDeviceBrandingSet : DeviceBrandingSetBase, IEyeOneProDeviceBrandingSet
  {
    private readonly IXRDeviceWrapper _deviceWrapper;
    private readonly IImageCache _imageCache;
    private readonly ILogger _logger;

    public EyeOneProDeviceBrandingSet(IXRDeviceWrapper deviceWrapper, IImageCache imageCache, ICultureUtility cultureUtility, ILogger logger)
    {
      _deviceWrapper = deviceWrapper;
      _imageCache = imageCache;
      _logger = logger;

      // Resources.Culture is static, so this culture applies to every later lookup through that
      // resource class, not only this instance.
      Properties.Resources.Culture = cultureUtility.CurrentThreadCulture;
    }

    public override string IsNotCalibratedNotReadyToCalibrateInstructions
    {
      // Both uncalibrated states return the same text, so readiness does not change the
      // instructions.
      get { return IsNotCalibratedReadyToCalibrateInstructions; }
    }

    public override string IsNotCalibratedReadyToCalibrateInstructions
    {
      get { return string.Format(Properties.Resources.EyeOneProDeviceBrandingSet_IsNotCalibratedReadyToCalibrateInstructions, _deviceWrapper.DisplayName); }
    }

    public override string IsCalibratedNotReadyToMeasureInstructions
    {
      get
      {
        // The device should always be ready to measure if calibrated.
        _logger.Error("The device should always be ready to measure if calibrated.");
        // Callers get null after the error is logged, so they must tolerate a missing string here.
        return null;
      }
    }

    public override BitmapSource CalibrateImage
    {
      get
      {
        if (!IsEyeOneProGen2)
          return _imageCache.GetImageFromCallingAssembly("i1Pro.png");

        return _imageCache.GetImageFromCallingAssembly("i1Pro2.png");
      }
    }

    public override BitmapImage MeasureImage
    {
      get
      {
        if (!IsEyeOneProGen2)
          return _imageCache.GetImageFromCallingAssembly("i1Pro.png");

        return _imageCache.GetImageFromCallingAssembly("i1Pro2.png");
      }
    }

    public override BitmapSource CalibrateInstructions
    {
      get
      {
        if (!IsEyeOneProGen2)
          return _imageCache.GetImageFromCallingAssembly("i1ProCal.png");

        return _imageCache.GetImageFromCallingAssembly("i1Pro2Cal.png");
      }
    }

    public override bool IsEyeOneProGen2
    {
      get
      {
        // The attribute is re-read on every call, so the image getters above query the device each
        // time.
        var hardwareRevision = _deviceWrapper.GetAttributeStringValue("HWRevision");

        // Revisions ordering at or after "E" count as second generation. For example, "E" or "F"
        // give true, "D" gives false, and a missing attribute (null) gives false.
        return hardwareRevision != null && !(hardwareRevision.CompareTo("E") < 0);
      }
    }

    public override bool IsMeasurementDevice
    {
      get { return true; }
    }
  }
}
