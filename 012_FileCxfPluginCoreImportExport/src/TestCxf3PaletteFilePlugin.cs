using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;

namespace FileCxfPlugin.Core.ImportExport
{
    [TestFixture]
    public class TestCxf3PaletteFilePlugin
    {
        /// <summary>
        /// A palette written as a CxF3 file through the plug-in (on the CxF engine stand-in) reads
        /// back with its colour names and Lab values.
        /// </summary>
        [Test]
        public void ExportedPaletteImportsBack()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(Cxf3PaletteFilePlugin).Assembly, new PluginTestContainer.AppLevel());
            Cxf3PaletteFilePlugin plugin = container.GetInstance<Cxf3PaletteFilePlugin>();

            ColorFactory colorFactory = new ColorFactory(new ColorValueFactory());
            IPalette palette = new PaletteFactory().Create("Inks", PaletteOrigins.Unknown, PaletteTypes.Undefined);
            IColor color = colorFactory.CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 48.25, 70.5, -12);
            color.Name = "Rubine";
            // A later-schema illuminant and measurement type (F1, Average) survive the round trip.
            IColorSpec f1Spec = new ColorSpec(IlluminantTypes.Illuminant2F1, ObserverTypes.Observer10) { Name = "F1/10", MeasurementType = SpecMeasurementTypes.Average };
            IColorValue f1Value = new ColorValueLab(ColorValueGenerated.False, f1Spec, 60, 5, 5);
            color.ColorValues.Add(f1Value);
            palette.Colors.Add(color);
            PaletteExportSettings settings = new PaletteExportSettings();
            settings.ColorSpaceItemsToExport.Add(new ColorSpaceExportItem(ColorSpaces.Lab, null));
            settings.ColorSpaceItemsToExport.Add(new ColorSpaceExportItem(ColorSpaces.Lab, f1Value.DefaultKey));
            string path = Path.Combine(Path.GetTempPath(), "TestCxf3PaletteFilePlugin.cxf");

            Assert.IsTrue(plugin.ExportPaletteFile(palette, path, settings));
            IList<IPalette> palettes = plugin.ImportPaletteFile(path, PaletteOrigins.Unknown, PaletteTypes.Undefined, ColorLoadMode.AllColors);
            File.Delete(path);

            Assert.AreEqual(1, palettes.Count);
            Assert.AreEqual(1, palettes[0].Colors.Count);
            Assert.AreEqual("Rubine", palettes[0].Colors[0].Name);
            IColorValueLab lab = palettes[0].Colors[0].ColorValues.D50Lab;
            Assert.AreEqual(new[] { 48.25, 70.5, -12 }, new[] { lab.L, lab.A, lab.B });
            IColorValue f1Lab = palettes[0].Colors[0].ColorValues.Values.Single(v => v.ColorSpec.IlluminantType == IlluminantTypes.Illuminant2F1);
            Assert.AreEqual(SpecMeasurementTypes.Average, f1Lab.ColorSpec.MeasurementType);
        }

        /// <summary>
        /// A CxF2 document is not read as an empty CxF3 palette: its load is an error, which the
        /// application reports as a file it can't read.
        /// </summary>
        [Test]
        public void Cxf2DocumentIsNotReadAsCxf3()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(Cxf3PaletteFilePlugin).Assembly, new PluginTestContainer.AppLevel());
            Cxf3PaletteFilePlugin plugin = container.GetInstance<Cxf3PaletteFilePlugin>();
            string path = Path.Combine(Path.GetTempPath(), "TestCxf3PaletteFilePlugin" + Guid.NewGuid().ToString("N") + ".cxf");
            File.WriteAllText(path, "<cc:CxF xmlns:cc=\"http://colorexchangeformat.com/CxF2\"><cc:Preamble/></cc:CxF>");

            Assert.Throws<ApplicationException>(() => plugin.ImportPaletteFile(path, PaletteOrigins.Unknown, PaletteTypes.Undefined));
            File.Delete(path);
        }
    }
}
