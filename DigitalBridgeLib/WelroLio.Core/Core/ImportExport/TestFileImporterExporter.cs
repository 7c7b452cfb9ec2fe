using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;

namespace WelroLio.Core.ImportExport
{
    /// <summary>
    /// Palette files written and read through the file plug-ins of the application folder (the built
    /// *Plugin*.dll files), as the application's Save As and Open do.
    /// </summary>
    [TestFixture]
    public class TestFileImporterExporter
    {
        private IFileImporterExporter _fileImporterExporter;
        private string _dirPath;

        [SetUp]
        public void SetUp()
        {
            InjectionContainer container = PluginTestContainer.Create(typeof(FileImporterExporter).Assembly, new PluginTestContainer.AppLevel());
            _fileImporterExporter = container.GetInstance<IFileImporterExporter>();
            _dirPath = Path.Combine(Path.GetTempPath(), "TestFileImporterExporter");
            Directory.CreateDirectory(_dirPath);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dirPath, true);
        }

        /// <summary>
        /// Every export format takes a palette with the values the application generates (sRGB,
        /// CMYK, a spectrum under the default spectral spec) with its default items (each allowed
        /// colour space, no key), and the CxF3 file opens again with those values.
        /// </summary>
        [Test]
        public void SaveAsWritesEveryFormatAndCxf3OpensAgain()
        {
            ColorValueFactory valueFactory = new ColorValueFactory();
            IColor color = new ColorFactory(valueFactory).CreateFromLab(ColorValueGenerated.False, ColorSpecListModel.DefaultD50ColorSpec, 48.25, 70.5, -12);
            color.Name = "Rubine";
            color.ColorValues.Add(valueFactory.CreateSrgb(ColorValueGenerated.True, ColorSpecListModel.DefaultSrgbColorSpec, 200, 30, 90));
            color.ColorValues.Add(valueFactory.CreateCmyk(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, 5, 95, 30, 2));
            double[] reflectances = Enumerable.Range(0, 36).Select(index => (5 + index) / 100.0).ToArray();
            color.ColorValues.Add(valueFactory.CreateSpectral(ColorValueGenerated.False, new ColorSpecConverter().ConvertToDefaultSpec(380, 10), reflectances, 380, 10));
            IPalette palette = new PaletteFactory().Create("Inks", PaletteOrigins.Unknown, PaletteTypes.Undefined, new[] { color });
            PaletteExportSettingsFactory settingsFactory = new PaletteExportSettingsFactory();

            foreach (FileImportExportOption option in _fileImporterExporter.ExportFileOptions)
            {
                // The Save As dialog's default items (PaletteExportSelectableItemGenerator).
                IList<ColorSpaceExportItem> items = option.AllowedFormats.Select(colorSpace => new ColorSpaceExportItem(colorSpace, null)).ToList();
                string path = Path.Combine(_dirPath, "Inks" + option.Extension);
                Assert.IsTrue(_fileImporterExporter.ExportPaletteFile(palette, path, settingsFactory.Create(palette, items), option.UniqueId), option.UniqueId);
            }
            string rgbPath = Path.Combine(_dirPath, "InksRgb.qcl");
            Assert.IsTrue(_fileImporterExporter.ExportPaletteFile(palette, rgbPath,
                settingsFactory.Create(palette, new[] { new ColorSpaceExportItem(ColorSpaces.Rgb, null) }), "QuarkQcl"));
            StringAssert.Contains("<td>200</td><td>30</td><td>90</td>", File.ReadAllText(rgbPath));

            string cxfPath = Path.Combine(_dirPath, "InksDevice.cxf");
            IList<ColorSpaceExportItem> cxfItems = new[] { ColorSpaces.Lab, ColorSpaces.Cmyk, ColorSpaces.Spectral }.Select(colorSpace => new ColorSpaceExportItem(colorSpace, null)).ToList();
            Assert.IsTrue(_fileImporterExporter.ExportPaletteFile(palette, cxfPath, settingsFactory.Create(palette, cxfItems), null));
            IList<IPalette> palettes = _fileImporterExporter.ImportPaletteFile(cxfPath, PaletteOrigins.Unknown, PaletteTypes.Undefined);

            IColorValueDictionary values = palettes.Single().Colors.Single().ColorValues;
            Assert.AreEqual(new[] { 48.25, 70.5, -12 }, new[] { values.D50Lab.L, values.D50Lab.A, values.D50Lab.B });
            Assert.AreEqual(new[] { 5.0, 95, 30, 2 }, new[] { values.Cmyk.C, values.Cmyk.M, values.Cmyk.Y, values.Cmyk.K });
            Assert.AreEqual(reflectances, values.BestSpectral.Reflectances);
        }

        /// <summary>
        /// A CxF3 palette measured at 45/0 is saved as a fan deck (the user palette's format) and
        /// written as CxF3 again, keeping its geometry.
        /// </summary>
        [Test]
        public void Cxf3PaletteAt45To0IsSavedAsFanDeckAndExportedAgain()
        {
            string cxfPath = Path.Combine(_dirPath, "Measured.cxf");
            File.WriteAllText(cxfPath, "<cc:CxF xmlns:cc=\"http://colorexchangeformat.com/CxF3-core\"><cc:Resources>"
                + "<cc:ColorSpecificationCollection><cc:ColorSpecification Id=\"CS1\"><cc:TristimulusSpec><cc:Illuminant>D50</cc:Illuminant>"
                + "<cc:Observer>2_Degree</cc:Observer><cc:Method>E308</cc:Method></cc:TristimulusSpec><cc:MeasurementSpec><cc:MeasurementType>Spectrum_Reflectance"
                + "</cc:MeasurementType><cc:GeometryChoice><cc:SingleAngle><cc:IlluminationAngle>45</cc:IlluminationAngle><cc:MeasurementAngle>0</cc:MeasurementAngle>"
                + "</cc:SingleAngle></cc:GeometryChoice></cc:MeasurementSpec></cc:ColorSpecification></cc:ColorSpecificationCollection><cc:ObjectCollection>"
                + "<cc:Object ObjectType=\"Standard\" Name=\"Spot 1\" Id=\"c1\"><cc:CreationDate>2024-03-01T10:00:00Z</cc:CreationDate><cc:ColorValues>"
                + "<cc:ColorCIELab ColorSpecification=\"CS1\"><cc:L>50</cc:L><cc:A>60</cc:A><cc:B>10</cc:B></cc:ColorCIELab></cc:ColorValues></cc:Object>"
                + "</cc:ObjectCollection></cc:Resources></cc:CxF>");
            PaletteExportSettingsFactory settingsFactory = new PaletteExportSettingsFactory();

            IPalette measured = _fileImporterExporter.ImportPaletteFile(cxfPath, PaletteOrigins.Unknown, PaletteTypes.Undefined).Single();
            string deckPath = Path.Combine(_dirPath, "Measured.deck");
            Assert.IsTrue(_fileImporterExporter.ExportPaletteFile(measured, deckPath, settingsFactory.CreateRetainAllOriginalColors(measured), null));
            IPalette saved = _fileImporterExporter.ImportPaletteFile(deckPath, PaletteOrigins.UserCustom, PaletteTypes.Spot).Single();
            Assert.AreEqual(MeasurementGeometries.FortyFiveZero, saved.Colors.Single().ColorValues.D50Lab.ColorSpec.MeasurementGeometry);
            string exportPath = Path.Combine(_dirPath, "Exported.cxf");
            Assert.IsTrue(_fileImporterExporter.ExportPaletteFile(saved, exportPath, settingsFactory.CreateRetainAllOriginalColors(saved), null));
            IPalette exported = _fileImporterExporter.ImportPaletteFile(exportPath, PaletteOrigins.Unknown, PaletteTypes.Undefined).Single();

            Assert.AreEqual(MeasurementGeometries.Diff45S, exported.Colors.Single().ColorValues.D50Lab.ColorSpec.MeasurementGeometry);
        }

        /// <summary>
        /// A downloaded CxF3 library's ZenviraLive resource is read by its converter plug-in
        /// (WelroLio.Core.Serialization): the palette takes the library's name and the tint moves
        /// under its solid.
        /// </summary>
        [Test]
        public void OpensCxf3LibraryWithZenviraLiveResource()
        {
            const string colorValues = "<cc:ColorValues><cc:ColorCIELab ColorSpecification=\"CS1\"><cc:L>50</cc:L><cc:A>60</cc:A><cc:B>10</cc:B></cc:ColorCIELab></cc:ColorValues>";
            string path = Path.Combine(_dirPath, "Download.cxf");
            File.WriteAllText(path, "<cc:CxF xmlns:cc=\"http://colorexchangeformat.com/CxF3-core\"><cc:Resources>"
                + "<cc:ColorSpecificationCollection><cc:ColorSpecification Id=\"CS1\"><cc:TristimulusSpec><cc:Illuminant>D50</cc:Illuminant>"
                + "<cc:Observer>2_Degree</cc:Observer><cc:Method>E308</cc:Method></cc:TristimulusSpec><cc:MeasurementSpec><cc:MeasurementType>PolychromeSingle"
                + "</cc:MeasurementType><cc:GeometryChoice><cc:SphereGeometry>Diff8Deg</cc:SphereGeometry></cc:GeometryChoice></cc:MeasurementSpec>"
                + "</cc:ColorSpecification></cc:ColorSpecificationCollection><cc:ObjectCollection>"
                + "<cc:Object ObjectType=\"Standard\" Name=\"Spot 1\" Id=\"c1\"><cc:CreationDate>2024-03-01T10:00:00Z</cc:CreationDate>" + colorValues + "</cc:Object>"
                + "<cc:Object ObjectType=\"Tint\" Name=\"Spot 1 50\" Id=\"c2\"><cc:CreationDate>2024-03-01T10:00:00Z</cc:CreationDate>" + colorValues + "</cc:Object>"
                + "</cc:ObjectCollection></cc:Resources><cc:CustomResources>"
                + "<zl:ZenviraLive xmlns:zl=\"http://privilio.com/CxF3-ZenviraLive_V1\" version=\"1.0\"><zl:PLLibrary name=\"Spot Library\"><zl:Revision>3</zl:Revision>"
                + "<zl:PLColor ref=\"c1\"><zl:Tint>100</zl:Tint><zl:Revision>2</zl:Revision><zl:MasterStandard name=\"Master A\"/></zl:PLColor>"
                + "<zl:PLColor ref=\"c2\" stdref=\"c1\"><zl:Tint>50</zl:Tint><zl:Revision>2</zl:Revision></zl:PLColor>"
                + "</zl:PLLibrary></zl:ZenviraLive></cc:CustomResources></cc:CxF>");

            IPalette palette = _fileImporterExporter.ImportPaletteFile(path, PaletteOrigins.Unknown, PaletteTypes.Undefined).Single();

            Assert.AreEqual("Spot Library", palette.Name);
            Assert.AreEqual(50, palette.Colors.Single().Tints.Single().TintPercentage);
        }
    }
}
