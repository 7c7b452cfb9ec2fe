using System;
using System.Globalization;
using System.IO;
using System.Text;
using NUnit.Framework;

namespace SpectroEyeFileHandler
{
    /// <summary>
    /// Converts small CxF3 files into SpectroEye device files.
    /// </summary>
    [TestFixture]
    public class TestSpectroEyeFileManager
    {
        /// <summary>
        /// A CxF3 file of the given number of colours, each with one 36-value spectrum (380-730 nm,
        /// 10 nm, no filter, 45/0). Colour 0 is in 20 nm steps (400-700 nm) when twentyNm is set.
        /// </summary>
        public static string WriteCxF(string name, int colors, bool twentyNm)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><cc:CxF xmlns:cc=\"http://colorexchangeformat.com/CxF3-core\">");
            xml.Append("<cc:FileInformation><cc:CreationDate>2026-12-13T10:00:00Z</cc:CreationDate></cc:FileInformation>");
            xml.Append("<cc:Resources><cc:ObjectCollection>");
            for (int i = 0; i < colors; i++)
            {
                xml.AppendFormat("<cc:Object ObjectType=\"Standard\" Name=\"Color {0}\" Id=\"{0}\"><cc:ColorValues>", i);
                bool short20 = twentyNm && i == 0;
                xml.AppendFormat("<cc:ReflectanceSpectrum ColorSpecification=\"{0}\">", short20 ? "CS20" : "CS10");
                for (int v = 0; v < (short20 ? 16 : 36); v++)
                {
                    xml.Append(string.Format(CultureInfo.InvariantCulture, "{0} ", short20 ? 0.1 * v / 2 : (v + i % 7) / 100.0));
                }
                xml.Append("</cc:ReflectanceSpectrum></cc:ColorValues></cc:Object>");
            }
            xml.Append("</cc:ObjectCollection><cc:ColorSpecificationCollection>");
            foreach (string spec in new string[] { "CS10:380:10", "CS20:400:20" })
            {
                string[] parts = spec.Split(':');
                xml.AppendFormat("<cc:ColorSpecification Id=\"{0}\"><cc:MeasurementSpec><cc:MeasurementType>Spectrum_Reflectance</cc:MeasurementType>", parts[0]);
                xml.Append("<cc:GeometryChoice><cc:SingleAngle><cc:IlluminationAngle>45</cc:IlluminationAngle><cc:MeasurementAngle>0</cc:MeasurementAngle></cc:SingleAngle></cc:GeometryChoice>");
                xml.AppendFormat("<cc:WavelengthRange StartWL=\"{0}\" Increment=\"{1}\"/><cc:CalibrationStandard>XRGA</cc:CalibrationStandard>", parts[1], parts[2]);
                xml.Append("<cc:Device><cc:DeviceFilter>Filter_None</cc:DeviceFilter><cc:DevicePolarization>false</cc:DevicePolarization></cc:Device>");
                xml.Append("</cc:MeasurementSpec></cc:ColorSpecification>");
            }
            xml.Append("</cc:ColorSpecificationCollection></cc:Resources></cc:CxF>");
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, xml.ToString());
            return path;
        }

        [Test]
        public void CxFWithUpTo100ColorsGivesReferenceLibrary()
        {
            string path = WriteCxF("Paints.cxf", 3, true);
            ISpectroEyeFile file = new SpectroEyeFileManager(XRGATransformer.CalibrationSpace.eXRGA).CxFToSpectroEye(path, null, null);
            Assert.AreEqual("LIB", file.DeviceFileExtension);
            Assert.AreEqual("A:", file.DeviceDrive);
            Assert.AreEqual("PAINTS  .LIB", file.DeviceFilename);
            Assert.AreEqual(3, file.NrOfObjects);
            StringAssert.Contains("String=Paints\r\n", file.Content);
            StringAssert.Contains("String=Color 2\r\n", file.Content);
            // The 20 nm colour: 380 and 390 repeat the 400 nm value, 410 lies halfway between 400 and 420.
            StringAssert.Contains("GMFloat=0.000000000;0.000000000;0.000000000;0.025000000;0.050000000;", file.Content);
        }

        [Test]
        public void ReferenceLibraryValuesKeepDecimalPointUnderCommaCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ISpectroEyeFile file = new SpectroEyeFileManager(XRGATransformer.CalibrationSpace.eXRGA).CxFToSpectroEye(WriteCxF("Komma.cxf", 1, true), null, null);
                StringAssert.Contains("GMFloat=0.000000000;0.000000000;0.000000000;0.025000000;0.050000000;", file.Content);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Test]
        public void CxFWithMoreThan100ColorsGivesColorGuide()
        {
            string path = WriteCxF("BigGuide.cxf", 101, false);
            ISpectroEyeFile file = new SpectroEyeFileManager(XRGATransformer.CalibrationSpace.eXRGA).CxFToSpectroEye(path, null, null);
            Assert.AreEqual("CGD", file.DeviceFileExtension);
            Assert.AreEqual("B:", file.DeviceDrive);
            Assert.IsTrue(file.HasSlots);
            file.Slot = 17;
            // Header: file id 1, slot 17, 10, 0 as big-endian shorts, then the date 20261213.
            StringAssert.StartsWith("00010011000A0000" + 20261213.ToString("X8"), file.Content);
            Assert.AreEqual(101, file.NrOfObjects);
        }
    }
}
