using System.IO;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using AlraLio.Utility.Rhino;

namespace AlraLio.Utility.CxF2
{
    /// <summary>
    /// Writing a palette to a CxF2 file and reading it back through CxfPaletteBuilder.
    /// </summary>
    [TestFixture]
    public class TestCxfPaletteBuilder : MockTestClass
    {
        private IApplicationInformation _applicationInformation;
        private IPromptForUnknownCalStandard _promptForUnknownCalStandard;

        protected override void SetupImpl()
        {
            _applicationInformation = Mocks.CreateMock<IApplicationInformation>();
            _promptForUnknownCalStandard = Mocks.CreateMock<IPromptForUnknownCalStandard>();
        }

        [Test]
        public void TestWriteThenReadBack()
        {
            Expect.Call(_applicationInformation.ApplicationName).Return("IntelliTrax Rules");
            Expect.Call(_applicationInformation.ApplicationVersion).Return("Version 1");
            _promptForUnknownCalStandard.Initialize();
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("Lab Color")).Return(ECalSpaceType.ALRALIO08);
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("Refls Color")).Return(ECalSpaceType.ALRALIO08);

            ReplayAndVerify(delegate
            {
                double[] refls = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                CxfSample[] samples = { new CxfSample("Lab Color", 50, 10, -5, ECalSpaceType.ALRALIO08, EIllumObs.D50_2),
                                        new CxfSample("Refls Color", refls, ECalSpaceType.ALRALIO08, EIllumObs.D50_2) };
                string fileName = Path.Combine(Path.GetTempPath(), "TestCxfPaletteBuilder.cxf");
                CxfPaletteBuilder builder = new CxfPaletteBuilder(_applicationInformation, _promptForUnknownCalStandard);

                builder.Write(new CxfPalette("My Palette", samples), fileName);
                CxfPalette[] read = builder.Read(fileName, "Monkey");

                Assert.AreEqual(1, read.Length);
                Assert.AreEqual(2, read[0].Samples.Length);
                Assert.AreEqual("Lab Color", read[0].Samples[0].SampleName);
                Assert.AreEqual(new double[] { 50, 10, -5 }, new double[] { read[0].Samples[0].LabL, read[0].Samples[0].LabA, read[0].Samples[0].LabB });
                Assert.AreEqual("Refls Color", read[0].Samples[1].SampleName);
                // Written as fractions and read back as percent.
                Assert.That(read[0].Samples[1].ReflValues, Is.EqualTo(refls).Within(1e-9));
            });
        }
    }
}
