using System.IO;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ImportExport;

namespace FileBasePlugin.Core.Utility
{
    [TestFixture]
    public class TestTextPaletteConverter
    {
        /// <summary>
        /// A first colour without a value in the chosen colour space is left out and adds nothing
        /// to the header row.
        /// </summary>
        [Test]
        public void UnresolvedFirstColorAddsNoHeaderColumn()
        {
            ColorValueFactory colorValueFactory = new ColorValueFactory();
            ColorFactory colorFactory = new ColorFactory(colorValueFactory);
            IPalette palette = new PaletteFactory().Create("Mixed", PaletteOrigins.Unknown, PaletteTypes.Undefined);
            IColor cmykColor = colorFactory.CreateFromCmyk(ColorValueGenerated.False, ColorSpecListModel.DefaultCmykColorSpec, 0, 100, 0, 5);
            cmykColor.Name = "Process Magenta";
            palette.Colors.Add(cmykColor);
            IColor labColor = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 50, 60.5, -10);
            labColor.Name = "Magenta";
            palette.Colors.Add(labColor);
            PaletteExportSettings settings = new PaletteExportSettings();
            settings.ColorSpaceItemsToExport.Add(new ColorSpaceExportItem(ColorSpaces.Lab, null));
            string path = Path.Combine(Path.GetTempPath(), "TestTextPaletteConverter.txt");

            Assert.IsTrue(new TextPaletteConverter(new ExportColorValueGetter()).WritePaletteToFile(palette, path, settings));
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);

            Assert.AreEqual(new[] { "Name\tL\ta\tb", "Magenta\t50\t60.5\t-10" }, lines);
        }
    }
}
