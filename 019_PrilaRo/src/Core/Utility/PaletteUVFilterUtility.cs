/*
 * Relates a palette's UV measurement conditions to a device that supports only one illumination
 * mode. Both public methods first resolve the palette's context palette, by name through the
 * palette list. They then compare that palette's measurement conditions with the device's M0 or M2
 * limit.
 */
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.Utility {
    public class PaletteUVFilterUtility : IPaletteUVFilterUtility {
        #region Private Members

        private readonly IPaletteListModel _paletteListModel;
        private readonly IColorValueUtility _colorValueUtility;
        private readonly ILogger _logger;

        #endregion

        #region Constructor

        public PaletteUVFilterUtility(IPaletteListModel paletteListModel, IColorValueUtility colorValueUtility, ILogger logger) {
            _paletteListModel = paletteListModel;
            _colorValueUtility = colorValueUtility;
            _logger = logger;
        }

        #endregion

        #region IPaletteUVFilterUtility Members

        /// <summary>
        /// Returns true whenever no check applies: no palette, a palette the user did not create, a
        /// device limited to neither mode, or a context palette that can't be found.
        /// </summary>
        public bool IsDeviceCompatibleWithPalette(IDevice device, IPalette palette) {
            if (palette == null) {
                return true;
            }

            if (!palette.IsUserCreatedUserPalette) {
                return true;
            }

            if (!device.IsLimitedToM2IlluminationMode && !device.IsLimitedToM0IlluminationMode) {
                return true;
            }

            // A missing context palette yields null here and is treated like a missing palette.
            palette = GetContextPalette(palette);

            if (palette == null) {
                return true;
            }

            // && binds tighter than ||, so this reads (conditions present and M2-limited and
            // UVExcluded listed) or (M0-limited and UVIncluded listed). Example: an M0-limited
            // device is compatible with conditions [UVIncluded] but not with [UVExcluded] alone.
            return palette.HasMeasurementConditions && device.IsLimitedToM2IlluminationMode && palette.MeasurementConditions.Contains(MeasurementUVFilters.UVExcluded) ||
                device.IsLimitedToM0IlluminationMode && palette.MeasurementConditions.Contains(MeasurementUVFilters.UVIncluded);
        }

        /// <summary>
        /// Preference order is UVIncluded for an M0-limited device, then UVExcluded for an
        /// M2-limited one, otherwise the first listed condition. Conditions are ensured before they
        /// are checked. Example: an unlimited device with [UVExcluded, UVIncluded] gets UVExcluded.
        /// </summary>
        public MeasurementUVFilters GetMeasurementConditionForDevice(IDevice device, IPalette palette) {
            IPalette contextPalette = GetContextPalette(palette);

            if (contextPalette == null) {
                return MeasurementUVFilters.NotSet;
            }

            _colorValueUtility.EnsureMeasurementConditionsSet(contextPalette);

            if (!contextPalette.HasMeasurementConditions) {
                return MeasurementUVFilters.NotSet;
            }

            if (device.IsLimitedToM0IlluminationMode && contextPalette.MeasurementConditions.Contains(MeasurementUVFilters.UVIncluded)) {
                return MeasurementUVFilters.UVIncluded;
            }

            if (device.IsLimitedToM2IlluminationMode && contextPalette.MeasurementConditions.Contains(MeasurementUVFilters.UVExcluded)) {
                return MeasurementUVFilters.UVExcluded;
            }

            return contextPalette.MeasurementConditions[0];
        }

        #endregion

        /// <summary>
        /// A palette without a context name is its own context. Otherwise the first palette with
        /// that name is used; when none exists, null is returned and the miss is logged.
        /// </summary>
        private IPalette GetContextPalette(IPalette palette) {
            if (string.IsNullOrEmpty(palette.ContextPaletteName)) {
                return palette;
            }

            IPalette contextPalette = _paletteListModel.GetFirstPaletteNamed(palette.ContextPaletteName);

            if (contextPalette == null) {
                _logger.ErrorFormat("Unable to find specified context palette [{0}] for palette [{1}]", palette.ContextPaletteName, palette);
            }

            return contextPalette;
        }
    }
}
