using System.IO;
using FileBasePlugin.Core.Interop;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ImportExport;

namespace FileBasePlugin.Core.Utility
{
    [TestFixture]
    public class TestAdobeUtility
    {
        /// <summary>
        /// An HSB swatch (hue 0, full saturation and brightness) imports as sRGB red.
        /// </summary>
        [Test]
        public void HsbSwatchImportsAsRgb()
        {
            string path = Path.Combine(Path.GetTempPath(), "TestAdobeUtility.aco");
            using (var acPalette = new ACPalette())
            using (var acColor = new ACColor("Red", ACColorSpace.HSB, new[] { 0.0, 1.0, 1.0 }))
            {
                acPalette.AddColor(acColor);
                Assert.IsTrue(acPalette.WriteAcoToFile(path));
            }
            var adobeUtility = new AdobeUtility(new ColorFactory(new ColorValueFactory()), new AdobeColorUtility(), new ExportColorNameGetter(), new ExportColorValueGetter());
            IPalette palette = new PaletteFactory().Create("Swatches", PaletteOrigins.Unknown, PaletteTypes.Undefined);

            adobeUtility.SetColorsFromAdobeFile(path, palette);
            File.Delete(path);

            IColorValueRgb rgb = palette.Colors[0].ColorValues.Srgb;
            Assert.IsNotNull(rgb);
            Assert.AreEqual(new double[] { 255, 0, 0 }, new[] { rgb.R, rgb.G, rgb.B });
        }
    }
}
