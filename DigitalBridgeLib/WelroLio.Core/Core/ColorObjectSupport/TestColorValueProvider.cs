using System.Linq;
using Colorimetry;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;

namespace WelroLio.Core.ColorObjectSupport
{
    [TestFixture]
    public class TestColorValueProvider
    {
        /// <summary>
        /// XYZ (white Y 100) for the display profile: a colour's own XYZ as it is; else from its
        /// spectrum (a white 400-700 nm spectrum gives the D50 white point); else from its D50 L*a*b*,
        /// which the XYZ gives back.
        /// </summary>
        [Test]
        public void XyzIsTheColorsOwnOrComesFromItsSpectrumOrLab()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(ColorValueProvider).Assembly, null);
            IColorValueProvider provider = container.GetInstance<IColorValueProvider>();
            IColorValueFactory colorValueFactory = container.GetInstance<IColorValueFactory>();

            Color measured = new Color();
            measured.ColorValues.Add(colorValueFactory.CreateSpectral(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec,
                Enumerable.Repeat(1.0, 31).ToArray(), 400, 10));
            Assert.That(provider.GetOrGenerateXyz(measured.ColorValues).Coords, Is.EqualTo(new[] { 96.42, 100.0, 82.49 }).Within(0.2));
            Assert.AreSame(measured.ColorValues.BestSpectral, provider.GetOrGenerateBestSpectral(measured.ColorValues));

            Color fromLab = new Color();
            fromLab.ColorValues.Add(colorValueFactory.CreateLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 20, -30));
            double[] xyz = provider.GetOrGenerateXyz(fromLab.ColorValues).Coords;
            Lab lab = Converter.ToLab(new XYZ(xyz[0] / 100, xyz[1] / 100, xyz[2] / 100, new ColorimetricCondition(Illuminant.Get("D50"), Observer.Get("2"))));
            Assert.That(new[] { lab.L, lab.a, lab.b }, Is.EqualTo(new[] { 50.0, 20.0, -30.0 }).Within(0.001));
            Assert.IsNull(provider.GetOrGenerateBestSpectral(fromLab.ColorValues));

            ColorValueXyz ownXyz = new ColorValueXyz(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 10, 20, 30);
            fromLab.ColorValues.Add(ownXyz);
            Assert.AreSame(ownXyz, provider.GetOrGenerateXyz(fromLab.ColorValues));
        }
    }
}
