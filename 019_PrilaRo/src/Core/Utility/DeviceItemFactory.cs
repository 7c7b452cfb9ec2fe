/*
 * Builds the list entry for a measurement device, choosing its status text and colour from the
 * calibration state, whether it is measuring and whether it suits the given palette.
 */
using System.Windows.Media;
using PrilaRo.Core.Config;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.UI.Core;

namespace PrilaRo.Core.Utility {
    public class DeviceItemFactory : IDeviceItemFactory {
        private readonly IPaletteUVFilterUtility _paletteUVFilterUtility;

        #region Constructor

        public DeviceItemFactory(IPaletteUVFilterUtility paletteUVFilterUtility) {
            _paletteUVFilterUtility = paletteUVFilterUtility;
        }

        #endregion

        #region IDeviceUIItemFactory Members

        /// <summary>
        /// Defaults to the device's own status text in red, which remains for any calibration
        /// status other than None and Warning; None only turns it gray. For Warning the first
        /// matching case wins. Measuring shows the measuring text in gray. A device that is not
        /// ready for reflective measurement, or not compatible with the palette, stays red with a
        /// matching message. Otherwise the text is empty and gray. Example: an idle, ready,
        /// compatible Warning device gets an empty gray description.
        /// </summary>
        public ListInfoItem<IDevice> GenerateDeviceInfoItem(IDevice device, IPalette palette, bool isMeasuring) {
            var isDeviceCompatibleWithPalette = _paletteUVFilterUtility.IsDeviceCompatibleWithPalette(device, palette);

            string description = device.CalibrationStatusDescription;
            var brush = Brushes.Red;

            switch (device.CalibrationStatus) {
                case AlraLio.DeviceServices.XRCalibrationStatus.None:
                    brush = Brushes.Gray;
                    break;

                case AlraLio.DeviceServices.XRCalibrationStatus.Warning:
                    if (isMeasuring) {
                        description = Resources.MeasurementDeviceSelectionViewModel_Measuring;
                        brush = Brushes.Gray;
                    } else if (!device.IsAvailableToMeasureReflective) {
                        description = Resources.MeasurementDeviceSelectionViewModel_NotReadyToMeasure;
                    } else if (!isDeviceCompatibleWithPalette) {
                        description = Resources.MeasurementDeviceSelectionViewModel_Warning;
                    } else {
                        description = string.Empty;
                        brush = Brushes.Gray;
                    }
                    break;
            }

            return new ListInfoItem<IDevice>(device) {
                Name = device.DisplayName, 
                Image = device.Branding.MeasureImage, 
                Description = description, 
                DescriptionColor = brush
            };
        }

        #endregion
    }
}
