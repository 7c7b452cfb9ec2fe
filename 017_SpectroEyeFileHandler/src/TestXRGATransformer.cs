using System;
using NUnit.Framework;

namespace SpectroEyeFileHandler
{
    [TestFixture]
    public class TestXRGATransformer
    {
        /// <summary>
        /// A spectrum the native routine can't transform (16 values, 400-700 nm in 20 nm steps) is
        /// not returned as an all-zero spectrum in the target space.
        /// </summary>
        [Test]
        public void FailedTransformIsNotReturnedAsConverted()
        {
            double[] values = new double[16];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = 0.05 * i;
            }
            ReflectanceSpectrum spectrum = new ReflectanceSpectrum("Ink", 400, values, CxFHelper.PhysicalFilter.eNoFilter, XRGATransformer.CalibrationSpace.eAlraLio);

            Assert.Throws<ApplicationException>(() => new XRGATransformer().TransformToXRGA(spectrum));
        }
    }
}
