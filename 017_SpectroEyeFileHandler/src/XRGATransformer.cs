/*
 * Converts reflectance spectra between instrument calibration spaces by calling a native routine
 * from XRCalTransform.dll. TransformTo returns the input unchanged when it is already in the
 * target space. Otherwise both spaces are mapped to native codes, and the native result becomes a
 * new spectrum tagged with the target space.
 */
using System.Linq;
using static SpectroEyeFileHandler.CxFHelper;
using System.Runtime.InteropServices;

namespace SpectroEyeFileHandler
{
    public class XRGATransformer
    {
        public enum CalibrationSpace : int
        {
            eUndefined, // no operation
            eXRGA,
            eSyvitor,
            eAlraLio,
            eLabD50, // CIELAB of a device with firmware before 3 (D50 based); no transform
            eLabD65, // CIELAB of a device with firmware 3 and later (D65 based); no transform
        }

        /// <summary>
        /// The native library must be loadable at runtime, or the first call fails with
        /// DllNotFoundException.
        /// </summary>
        [DllImport("XRCalTransform.dll")]
        private static extern int XRCalTransform(double[] inSpectrum, int size, int fromSpace, int toSpace, int polarized, double[] transformed);

        private enum XRTransformCalibrationSpace : int
        {
            CS_UNKNOWN = -1, // no operation
            CS_FORMER_XR = 0,
            CS_FORMER_GT = 1,
            CS_ALRALIO08_GA = 2,
        }

        public ReflectanceSpectrum TransformToXRGA(ReflectanceSpectrum spectrum)
        {
            return this.TransformTo(spectrum, CalibrationSpace.eXRGA);
        }

        public ReflectanceSpectrum TransformTo(ReflectanceSpectrum spectrum, CalibrationSpace to)
        {
            // When the spaces are equal, the same instance is returned, not a copy.
            if (spectrum.CalibrationSpace == to)
            {
                // shortcut, no need for transformation
                return spectrum;
            }
            return this.PerformTransformation(spectrum, spectrum.CalibrationSpace, to);
        }

        private int GetSpace(CalibrationSpace calibrationSpace)
        {
            // Only eSyvitor, eXRGA and eAlraLio map to a native code. eUndefined, eLabD50 and
            // eLabD65 all give CS_UNKNOWN, which means no operation.
            switch (calibrationSpace)
            {
                case CalibrationSpace.eSyvitor:
                    return (int) XRTransformCalibrationSpace.CS_FORMER_GT;
                case CalibrationSpace.eXRGA:
                    return (int) XRTransformCalibrationSpace.CS_ALRALIO08_GA;
                case CalibrationSpace.eAlraLio:
                    return (int) XRTransformCalibrationSpace.CS_FORMER_XR;
            }
            return (int) XRTransformCalibrationSpace.CS_UNKNOWN;
        }

        private ReflectanceSpectrum PerformTransformation(ReflectanceSpectrum spectrum, CalibrationSpace from, CalibrationSpace to)
        {
            double[] inSpectrum = spectrum.Values;
            double[] transformed = new double[inSpectrum.Length];
            // The native routine receives 1 for spectra measured with the polarization filter and
            // 0 otherwise. The output array has the same length as the input.
            int isPolarized = spectrum.PhysicalFilter == PhysicalFilter.ePolFilter ? 1 : 0;
            
            // A zero return means the native routine could not transform the spectrum.
            if (XRCalTransform(inSpectrum, inSpectrum.Length, this.GetSpace(from), this.GetSpace(to), isPolarized, transformed) == 0)
            {
                throw new System.ApplicationException("Failed to transform the spectrum to the calibration space " + to);
            }

            // Name, start wavelength and filter are copied from the input. Only the values and the
            // calibration space change.
            ReflectanceSpectrum rSpectrum = new ReflectanceSpectrum(spectrum.Name, spectrum.StartWavelength, transformed, spectrum.PhysicalFilter, to);

            return rSpectrum;
        }
    }
}
