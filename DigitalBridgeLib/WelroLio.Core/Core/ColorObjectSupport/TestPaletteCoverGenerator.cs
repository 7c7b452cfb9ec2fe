using System.Drawing;
using System.IO;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ColorObjectSupport
{
    [TestFixture]
    public class TestPaletteCoverGenerator
    {
        private readonly PaletteCoverGenerator _generator = new PaletteCoverGenerator(new LogWrapper(null));
        private readonly ColorFactory _colorFactory = new ColorFactory(new ColorValueFactory());

        private IPalette CreatePalette()
        {
            IPalette palette = new PaletteFactory().Create("Two", PaletteOrigins.ZenviraLive, PaletteTypes.Static);
            palette.Colors.Add(_colorFactory.CreateFromSrgb(ColorValueGenerated.False, 255, 0, 0));
            palette.Colors.Add(_colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 0, 0));
            return palette;
        }

        /// <summary>
        /// As a downloaded palette gets it: one swatch per colour across the strip, from its sRGB
        /// value or, for a Lab-only colour, from the Lab value (L 50 is sRGB grey 119). A downloaded
        /// JPEG cover is used as it is; the service's PDF cover pages are no picture, so such a
        /// palette keeps no cover (and gets a swatch strip when it is saved).
        /// </summary>
        [Test]
        public void GeneratedCoverIsAStripOfTheColoursSwatchesAndAJpegFileIsTheCoverButAPdfFileIsNot()
        {
            IPalette palette = CreatePalette();

            _generator.GenerateAndSetPdfCover(palette);

            Assert.AreEqual(PaletteCoverDataFormats.Jpeg, palette.HorizontalCoverDataFormat);
            using (Bitmap cover = new Bitmap(new MemoryStream(palette.HorizontalCoverData)))
            {
                Assert.AreEqual(new Size(PaletteCoverGenerator.CoverWidth, PaletteCoverGenerator.CoverHeight), cover.Size);
                System.Drawing.Color red = cover.GetPixel(PaletteCoverGenerator.CoverWidth / 4, PaletteCoverGenerator.CoverHeight / 2);
                System.Drawing.Color grey = cover.GetPixel(PaletteCoverGenerator.CoverWidth * 3 / 4, PaletteCoverGenerator.CoverHeight / 2);
                Assert.AreEqual(255, red.R, 6);
                Assert.AreEqual(0, red.G, 6);
                Assert.AreEqual(119, grey.R, 4);
                Assert.AreEqual(119, grey.B, 4);
            }

            string path = Path.Combine(Path.GetTempPath(), "TestPaletteCoverGenerator.cover");
            try
            {
                File.WriteAllBytes(path, palette.HorizontalCoverData);
                IPalette fromFile = CreatePalette();
                _generator.SetPdfCoverFromFile(fromFile, path);
                Assert.AreEqual(palette.HorizontalCoverData, fromFile.HorizontalCoverData);

                IPalette withPdf = CreatePalette();
                File.WriteAllText(path, "%PDF-1.4\n%%EOF\n");
                _generator.SetPdfCoverFromFile(withPdf, path);
                Assert.IsFalse(withPdf.HasHorizontalCoverData);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
