/*
 * Tests Cxf3PaletteBuilder by writing CxF3 palettes and reading them back as CxfPalette arrays,
 * with strict Rhino Mocks objects for the application-information and unknown-calibration-prompt
 * dependencies. Each test first records the calls the builder must make on those mocks:
 * application name and version for Write, and Initialize plus any PromptForColor(sample name) for
 * Read. It then runs the builder inside ReplayAndVerify and asserts on what comes back. The Read
 * tests cover spectral and Lab files with stated or unstated calibration standards, reference
 * colors, duplicate and Unicode sample names, a 5 nm spectrum and three kinds of rejected input.
 * Expected spectra are written in 0 to 1 form and scaled by ConvertTo0To100Format to the builder's
 * 0 to 100 scale before comparison.
 */
using System.IO;
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using AlraLio.Utility.CxF2;
using AlraLio.Utility.Rhino;

namespace AlraLio.Utility
{
    /// <summary>
    /// Gets Mocks, the SetupImpl hook and ReplayAndVerify from MockTestClass. Every test that uses
    /// the mocks follows the same order: it records expectations on the mock fields first, then
    /// calls the builder only inside the ReplayAndVerify delegate, where those expectations are
    /// checked against what the builder actually did.
    /// </summary>
    [TestFixture]
    public class TestCxf3PaletteBuilder : MockTestClass
    {
        /// <summary>
        /// Object under test. It is constructed in SetupImpl from the two mocks below, so every
        /// call it makes to get application details or resolve a calibration standard lands on a
        /// mock that the test controls.
        /// </summary>
        private Cxf3PaletteBuilder _cxfPaletteBuilder;
        /// <summary>
        /// Supplies the application name and version. Only the tests that call Write record reads
        /// of these properties, so Read is expected never to touch this mock.
        /// </summary>
        private IApplicationInformation _applicationInformation;
        /// <summary>
        /// Used by Read. It is initialised once per Read, and PromptForColor is asked, by sample
        /// name, for any sample whose file gives no recognised calibration standard. The
        /// ECalSpaceType it returns becomes that sample's CalSpaceType, as the unknown-standard
        /// tests show.
        /// </summary>
        private IPromptForUnknownCalStandard _promptForUnknownCalStandard;

        /// <summary>
        /// Builds fresh mocks and a fresh builder. CreateMock gives strict Rhino Mocks objects, so
        /// any call the test has not recorded fails verification. This is why each test records
        /// exactly the calls the builder makes, and why a test that records nothing asserts that
        /// nothing is called.
        /// </summary>
        protected override void SetupImpl()
        {
            _applicationInformation = Mocks.CreateMock<IApplicationInformation>();
            _promptForUnknownCalStandard = Mocks.CreateMock<IPromptForUnknownCalStandard>();
            // The builder is created only after both mocks exist, so it holds these exact
            // instances. Recording expectations on the fields later therefore applies to the
            // objects the builder will call.
            _cxfPaletteBuilder = new Cxf3PaletteBuilder(_applicationInformation, _promptForUnknownCalStandard);
        }

        /// <summary>
        /// Passes only if constructing the builder in SetupImpl made no call on either strict mock,
        /// because nothing is recorded before ReplayAndVerify.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            // The empty delegate means the replay-and-verify step checks only what happened before
            // it, which is construction alone.
            ReplayAndVerify(delegate
                                {
                                    // Assert nothing, it should have created a valid object
                                });
        }

        /// <summary>
        /// Writes a palette mixing Lab-only and reflectance-only samples across three calibration
        /// spaces, all with illuminant/observer A_2, and checks that an output file appears.
        /// </summary>
        [Test]
        public void TestWriteMixedSetOfSamples()
        {
            // Write must read ApplicationName and ApplicationVersion once each. Initialize and
            // PromptForColor are not recorded, so the strict mock fails the test if Write calls
            // either of them.
            Expect.Call(_applicationInformation.ApplicationName).Return("IntelliTrax Rules");
            Expect.Call(_applicationInformation.ApplicationVersion).Return("Version 1");

            ReplayAndVerify(delegate
            {
                // Each spectrum has 31 values. Their first values (1, 1.1, 1.2, 1.3) differ, so
                // any mix-up between samples would change the data written for each one.
                double[] myFormerGTRefls2 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                double[] myFormerXRRefls = { 1.1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                double[] xRGARefls2 = { 1.2, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                double[] myFormerGTRefls = { 1.3, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                // Two CxfSample constructor shapes are used: (name, L, a, b, calibration space,
                // illuminant/observer) for Lab-only samples, and (name, reflectance array,
                // calibration space, illuminant/observer) for spectral-only samples.
                CxfSample[] samples = { new CxfSample("My XRGA Lab Color 1", 1.1, 2.2, 3.3, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                        new CxfSample("My XRGA Lab Color 2", 5.5, 6.6, 7.7, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                        new CxfSample("My Former GT Lab Color 1", 15.5, 6.6, 7.7, ECalSpaceType.FORMER_GT, EIllumObs.A_2),
                                        new CxfSample("My Former GT Lab Color 2", 25.5, 6.6, 7.7, ECalSpaceType.FORMER_GT, EIllumObs.A_2),
                                        new CxfSample("My Former XR Lab Color 1", 35.5, 6.6, 7.7, ECalSpaceType.FORMER_XR, EIllumObs.A_2),
                                        new CxfSample("My Former XR Lab Color 2", 45.5, 6.6, 7.7, ECalSpaceType.FORMER_XR, EIllumObs.A_2),
                                        new CxfSample("My Refls XRGA Color 1", myFormerGTRefls2, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                        new CxfSample("My Refls Former XR Color", myFormerXRRefls, ECalSpaceType.FORMER_XR, EIllumObs.A_2),
                                        new CxfSample("My Refls XRGA Color 2", xRGARefls2, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                        new CxfSample("My Refls Former GT Color", myFormerGTRefls, ECalSpaceType.FORMER_GT, EIllumObs.A_2)
                                      };
                // The palette name "My Palette" goes into the write. The round-trip test shows
                // that Read does not return it and uses its own name argument instead.
                CxfPalette cxfPalette = new CxfPalette("My Palette", samples);
                // The path is relative to the test run's working directory, so a TestData folder
                // must exist there for the write to succeed.
                _cxfPaletteBuilder.Write(cxfPalette, ".\\TestData\\TestOutput.cxf");

                // Only the file's existence is checked here. Its contents are checked in
                // TestWriteThenReadBack, which reads them back through the same builder.
                Assert.IsTrue(File.Exists(".\\TestData\\TestOutput.cxf"));
            });

        }

        /// <summary>
        /// Writes eleven samples and reads them back with the same builder instance. The
        /// sample-by-sample checks require names, calibration spaces, Lab or reflectance values,
        /// and illuminant/observer pairs to survive the trip unchanged and in order.
        /// </summary>
        [Test]
        public void TestWriteThenReadBack()
        {
            // Write reads the name and version once each, and Read calls Initialize once. No
            // PromptForColor is recorded, so every calibration space written here, REFERENCE
            // included, must be recognised on read without prompting.
            Expect.Call(_applicationInformation.ApplicationName).Return("IntelliTrax Rules");
            Expect.Call(_applicationInformation.ApplicationVersion).Return("Version 1");
            // This void call on the mock is recorded as an expectation, not executed, because the
            // mocks are still in record mode until ReplayAndVerify.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    // These are the same four 31-value spectra as in the previous
                                    // test. They are already on the 0 to 100 scale, so later
                                    // comparisons use them without conversion.
                                    double[] myFormerGTRefls2 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                                    double[] myFormerXRRefls = { 1.1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                                    double[] xRGARefls2 = { 1.2, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                                    double[] myFormerGTRefls = { 1.3, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
                                    // Unlike the previous test, this set varies
                                    // illuminant/observer (C_10, F2_2, D65_10, C_2 alongside A_2).
                                    // It also adds a REFERENCE sample that reuses myFormerGTRefls,
                                    // so the round trip covers those combinations.
                                    CxfSample[] samples = { new CxfSample("My XRGA Lab Color 1", 1.1, 2.2, 3.3, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                                            new CxfSample("My XRGA Lab Color 2", 5.5, 6.6, 7.7, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                                            new CxfSample("My Former GT Lab Color 1", 15.5, 6.6, 7.7, ECalSpaceType.FORMER_GT, EIllumObs.A_2),
                                                            new CxfSample("My Former GT Lab Color 2", 25.5, 6.6, 7.7, ECalSpaceType.FORMER_GT, EIllumObs.C_10),
                                                            new CxfSample("My Former XR Lab Color 1", 35.5, 6.6, 7.7, ECalSpaceType.FORMER_XR, EIllumObs.F2_2),
                                                            new CxfSample("My Former XR Lab Color 2", 45.5, 6.6, 7.7, ECalSpaceType.FORMER_XR, EIllumObs.A_2),
                                                            new CxfSample("My Refls XRGA Color 1", myFormerGTRefls2, ECalSpaceType.ALRALIO08, EIllumObs.A_2),
                                                            new CxfSample("My Refls Former XR Color", myFormerXRRefls, ECalSpaceType.FORMER_XR, EIllumObs.A_2),
                                                            new CxfSample("My Refls XRGA Color 2", xRGARefls2, ECalSpaceType.ALRALIO08, EIllumObs.D65_10),
                                                            new CxfSample("My Refls Former GT Color", myFormerGTRefls, ECalSpaceType.FORMER_GT, EIllumObs.C_2),
                                                            new CxfSample("G7 Color", myFormerGTRefls, ECalSpaceType.REFERENCE, EIllumObs.C_2),
                                                        };
                                    CxfPalette cxfPalette = new CxfPalette("My Palette", samples);
                                    // Writes to the same relative path as
                                    // TestWriteMixedSetOfSamples. The Read below takes this output
                                    // as its input.
                                    _cxfPaletteBuilder.Write(cxfPalette, ".\\TestData\\TestOutput.cxf");

                                    //read it back in to see that it is the same
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\TestOutput.cxf",
                                                                                        "Monkey");
                                    // A file written from one palette is expected to come back as
                                    // exactly one palette.
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    // The palette name comes from Read's second argument
                                    // ("Monkey"), not from the "My Palette" passed to Write.
                                    Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                                    // All eleven samples come back. The index-based checks below
                                    // also rely on them keeping the order in which they were
                                    // written.
                                    Assert.AreEqual(11, readCxfPalettes[0].Samples.Length);

                                    // checking all the salient points of all the elements would be horrendous
                                    // so we're just gonna check out the interesting cases
                                    CxfSample xRGALabColor1 = readCxfPalettes[0].Samples[0];
                                    // Sample names are compared as exact strings, including spaces
                                    // and case.
                                    Assert.AreEqual("My XRGA Lab Color 1", xRGALabColor1.SampleName);
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, xRGALabColor1.CalSpaceType);
                                    // A Lab-only sample must not gain reflectance values on read,
                                    // and the spectral samples below must not gain Lab values.
                                    // Each sample keeps only the kind of data it was written with.
                                    Assert.IsFalse(xRGALabColor1.HasReflValues);
                                    Assert.IsTrue(xRGALabColor1.HasLabValues);
                                    // Lab components use exact double equality. For example, 1.1
                                    // must be formatted on write and parsed on read back to the
                                    // same double, 1.1, with no tolerance.
                                    Assert.AreEqual(1.1, xRGALabColor1.LabL);
                                    Assert.AreEqual(2.2, xRGALabColor1.LabA);
                                    Assert.AreEqual(3.3, xRGALabColor1.LabB);
                                    // A_2 survives the round trip.
                                    Assert.AreEqual(EIllumObs.A_2, xRGALabColor1.IllumObs);

                                    CxfSample xRGALabColor2 = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("My XRGA Lab Color 2", xRGALabColor2.SampleName);
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, xRGALabColor2.CalSpaceType);
                                    Assert.IsFalse(xRGALabColor2.HasReflValues);
                                    Assert.IsTrue(xRGALabColor2.HasLabValues);
                                    Assert.AreEqual(5.5, xRGALabColor2.LabL);
                                    Assert.AreEqual(6.6, xRGALabColor2.LabA);
                                    Assert.AreEqual(7.7, xRGALabColor2.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, xRGALabColor2.IllumObs);

                                    // This is the first FORMER_GT sample. It shows that a Lab
                                    // sample's calibration space is stored and recovered per
                                    // sample, not once per palette.
                                    CxfSample formerGTLabColor1 = readCxfPalettes[0].Samples[2];
                                    Assert.AreEqual("My Former GT Lab Color 1", formerGTLabColor1.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, formerGTLabColor1.CalSpaceType);
                                    Assert.IsFalse(formerGTLabColor1.HasReflValues);
                                    Assert.IsTrue(formerGTLabColor1.HasLabValues);
                                    Assert.AreEqual(15.5, formerGTLabColor1.LabL);
                                    Assert.AreEqual(6.6, formerGTLabColor1.LabA);
                                    Assert.AreEqual(7.7, formerGTLabColor1.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, formerGTLabColor1.IllumObs);

                                    CxfSample formerGTLabColor2 = readCxfPalettes[0].Samples[3];
                                    Assert.AreEqual("My Former GT Lab Color 2", formerGTLabColor2.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, formerGTLabColor2.CalSpaceType);
                                    Assert.IsFalse(formerGTLabColor2.HasReflValues);
                                    Assert.IsTrue(formerGTLabColor2.HasLabValues);
                                    Assert.AreEqual(25.5, formerGTLabColor2.LabL);
                                    Assert.AreEqual(6.6, formerGTLabColor2.LabA);
                                    Assert.AreEqual(7.7, formerGTLabColor2.LabB);
                                    // This sample was written with C_10, not A_2. It checks that a
                                    // 10-degree observer is written and mapped back to the same
                                    // enum value.
                                    Assert.AreEqual(EIllumObs.C_10, formerGTLabColor2.IllumObs);

                                    CxfSample formerXRLabColor1 = readCxfPalettes[0].Samples[4];
                                    Assert.AreEqual("My Former XR Lab Color 1", formerXRLabColor1.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, formerXRLabColor1.CalSpaceType);
                                    Assert.IsFalse(formerXRLabColor1.HasReflValues);
                                    Assert.IsTrue(formerXRLabColor1.HasLabValues);
                                    Assert.AreEqual(35.5, formerXRLabColor1.LabL);
                                    Assert.AreEqual(6.6, formerXRLabColor1.LabA);
                                    Assert.AreEqual(7.7, formerXRLabColor1.LabB);
                                    // F2_2 round-trips, so a fluorescent illuminant with a
                                    // 2-degree observer is among the pairs the builder maps in
                                    // both directions.
                                    Assert.AreEqual(EIllumObs.F2_2, formerXRLabColor1.IllumObs);

                                    CxfSample formerXRLabColor2 = readCxfPalettes[0].Samples[5];
                                    Assert.AreEqual("My Former XR Lab Color 2", formerXRLabColor2.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, formerXRLabColor2.CalSpaceType);
                                    Assert.IsFalse(formerXRLabColor2.HasReflValues);
                                    Assert.IsTrue(formerXRLabColor2.HasLabValues);
                                    Assert.AreEqual(45.5, formerXRLabColor2.LabL);
                                    Assert.AreEqual(6.6, formerXRLabColor2.LabA);
                                    Assert.AreEqual(7.7, formerXRLabColor2.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, formerXRLabColor2.IllumObs);

                                    // This is the first spectral sample, at index 6, just after
                                    // the six Lab samples.
                                    CxfSample xrgaRefls1 = readCxfPalettes[0].Samples[6];
                                    Assert.AreEqual("My Refls XRGA Color 1", xrgaRefls1.SampleName);
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, xrgaRefls1.CalSpaceType);
                                    Assert.IsTrue(xrgaRefls1.HasReflValues);
                                    // NUnit compares the two arrays element by element with exact
                                    // doubles. The spectrum was written on the builder's 0 to 100
                                    // scale, so it must come back unscaled. For example, the first
                                    // value 1 must read back as 1, not 0.01 or 100.
                                    Assert.AreEqual(myFormerGTRefls2, xrgaRefls1.ReflValues);
                                    Assert.IsFalse(xrgaRefls1.HasLabValues);
                                    Assert.AreEqual(EIllumObs.A_2, xrgaRefls1.IllumObs);

                                    CxfSample formerXRHl = readCxfPalettes[0].Samples[7];
                                    Assert.AreEqual("My Refls Former XR Color", formerXRHl.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, formerXRHl.CalSpaceType);
                                    Assert.IsTrue(formerXRHl.HasReflValues);
                                    // The first value here is 1.1 rather than 1. This catches a
                                    // reader that assigns one sample's spectrum to another.
                                    Assert.AreEqual(myFormerXRRefls, formerXRHl.ReflValues);
                                    Assert.IsFalse(formerXRHl.HasLabValues);
                                    Assert.AreEqual(EIllumObs.A_2, formerXRHl.IllumObs);

                                    CxfSample xrgaReflsColor2 = readCxfPalettes[0].Samples[8];
                                    Assert.AreEqual("My Refls XRGA Color 2", xrgaReflsColor2.SampleName);
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, xrgaReflsColor2.CalSpaceType);
                                    Assert.IsTrue(xrgaReflsColor2.HasReflValues);
                                    Assert.AreEqual(xRGARefls2, xrgaReflsColor2.ReflValues);
                                    Assert.IsFalse(xrgaReflsColor2.HasLabValues);
                                    // D65_10 round-trips for a spectral sample in the ALRALIO08
                                    // space.
                                    Assert.AreEqual(EIllumObs.D65_10, xrgaReflsColor2.IllumObs);

                                    CxfSample formerGtRefls = readCxfPalettes[0].Samples[9];
                                    Assert.AreEqual("My Refls Former GT Color", formerGtRefls.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, formerGtRefls.CalSpaceType);
                                    Assert.IsTrue(formerGtRefls.HasReflValues);
                                    Assert.AreEqual(myFormerGTRefls, formerGtRefls.ReflValues);
                                    Assert.IsFalse(formerGtRefls.HasLabValues);
                                    // C_2 round-trips for the FORMER_GT spectral sample.
                                    Assert.AreEqual(EIllumObs.C_2, formerGtRefls.IllumObs);

                                    // The last sample, at index 10, is the REFERENCE one. It
                                    // shares its spectrum array with the sample before it.
                                    CxfSample g7Refls = readCxfPalettes[0].Samples[10];
                                    Assert.AreEqual("G7 Color", g7Refls.SampleName);
                                    // REFERENCE comes back without any PromptForColor call,
                                    // because none was recorded on the strict mock.
                                    Assert.AreEqual(ECalSpaceType.REFERENCE, g7Refls.CalSpaceType);
                                    Assert.IsTrue(g7Refls.HasReflValues);
                                    Assert.AreEqual(myFormerGTRefls, g7Refls.ReflValues);
                                    Assert.IsFalse(g7Refls.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, g7Refls.IllumObs);
                                });
        }

        /// <summary>
        /// Reads a spectral file whose samples give no calibration standard the builder recognises
        /// without help. The builder falls back to the prompt, asking once for each sample name,
        /// and stores the returned space on that sample.
        /// </summary>
        [Test]
        public void TestReadSpectralCxFFileUnknownCalStandard()
        {
            // Initialize is expected once. PromptForColor is expected with "dark skin" and with
            // "light skin", each returning a different space, so the asserts can tell which answer
            // went to which sample.
            _promptForUnknownCalStandard.Initialize();
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("dark skin")).Return(ECalSpaceType.FORMER_XR);
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("light skin")).Return(ECalSpaceType.FORMER_GT);

            ReplayAndVerify(delegate
            {
                // The file is a fixture under TestData, relative to the working directory. The
                // palette is named from the second argument.
                CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Spectral.cxf",
                                                                       "Monkey");
                Assert.AreEqual(1, readCxfPalettes.Length);
                Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                // The file yields exactly two samples, in the order checked below.
                Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                // FORMER_XR is the value the mock returned for "dark skin". It shows that the
                // prompt's answer, not a default, sets CalSpaceType.
                Assert.AreEqual(ECalSpaceType.FORMER_XR, readDarkSkin.CalSpaceType);
                Assert.IsTrue(readDarkSkin.HasReflValues);
                // The expected values are given on a 0 to 1 scale and scaled by 100. For example,
                // 0.058 becomes 5.8 and 0.1704 becomes 17.04. The builder must therefore return
                // the reflectances on the 0 to 100 scale.
                double[] expectedReflValues = ConvertTo0To100Format(new double[]{ 0.058, 0.0594, 0.0594, 0.0584, 0.0581, 0.0591, 0.0599, 0.0601, 0.0603, 0.061,
                                    0.0634, 0.0695, 0.076, 0.0786, 0.0798, 0.0826, 0.0897, 0.1024, 0.1197, 0.135, 0.1434, 0.1455,
                                    0.1499, 0.1594, 0.1721, 0.1842, 0.1913, 0.1928, 0.1878, 0.1734, 0.1704});
                // This is an exact array comparison, so every one of the 31 values must match to
                // the rounding that ConvertTo0To100Format applies.
                Assert.AreEqual(expectedReflValues, readDarkSkin.ReflValues);
                Assert.IsFalse(readDarkSkin.HasLabValues);
                // The asserts expect the illuminant/observer to read as C_2 for both samples in
                // this file.
                Assert.AreEqual(EIllumObs.C_2, readDarkSkin.IllumObs);

                CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                Assert.AreEqual("light skin", readLightSkin.SampleName);
                // FORMER_GT here is the answer recorded for "light skin", distinct from the answer
                // for the first sample.
                Assert.AreEqual(ECalSpaceType.FORMER_GT, readLightSkin.CalSpaceType);
                Assert.IsTrue(readLightSkin.HasReflValues);
                // These are the light-skin reflectances on a 0 to 1 scale. For example, 0.7649
                // becomes 76.49 after scaling.
                double[] expectedLightSkinReflValues = ConvertTo0To100Format(new double[]{ 0.1674, 0.182, 0.1854, 0.1907, 0.198, 0.2107, 0.2321, 0.265, 0.3054, 0.3394,
                                    0.3588, 0.3584, 0.3257, 0.2809, 0.2615, 0.2667, 0.267, 0.2758, 0.3264, 0.4123, 0.4875, 0.5347,
                                    0.5631, 0.5818, 0.6017, 0.6269, 0.6523, 0.6743, 0.7033, 0.7357, 0.7649});
                Assert.AreEqual(expectedLightSkinReflValues, readLightSkin.ReflValues);
                Assert.IsFalse(readLightSkin.HasLabValues);
                Assert.AreEqual(EIllumObs.C_2, readLightSkin.IllumObs);
            });
        }

        /// <summary>
        /// Same two colors as the unknown-standard file, but this file states a calibration
        /// standard. No PromptForColor is recorded, so the builder must map the stated standard
        /// itself, and both samples read as ALRALIO08.
        /// </summary>
        [Test]
        public void TestReadSpectralCxFFileXRGACalStandard()
        {
            // Initialize is still expected once even though no prompt follows. Read initialises
            // the prompt whether or not it ends up asking anything.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    // The palette name "Donkey" comes from the argument, as in the
                                    // other Read tests.
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Spectral - XRGA.cxf",
                                                                                        "Donkey");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Donkey", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // This is ALRALIO08 with no prompt, because the strict mock
                                    // has no PromptForColor expectation to satisfy.
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, readDarkSkin.CalSpaceType);
                                    Assert.IsTrue(readDarkSkin.HasReflValues);
                                    // The spectra are identical to the unknown-standard test, so
                                    // the calibration space is the only result that differs
                                    // between these file variants.
                                    double[] expectedReflValues = ConvertTo0To100Format(new double[]{ 0.058, 0.0594, 0.0594, 0.0584, 0.0581, 0.0591, 0.0599, 0.0601, 0.0603, 0.061,
                                     0.0634, 0.0695, 0.076, 0.0786, 0.0798, 0.0826, 0.0897, 0.1024, 0.1197, 0.135, 0.1434, 0.1455,
                                     0.1499, 0.1594, 0.1721, 0.1842, 0.1913, 0.1928, 0.1878, 0.1734, 0.1704});
                                    Assert.AreEqual(expectedReflValues, readDarkSkin.ReflValues);
                                    Assert.IsFalse(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    // Both samples take the file's single stated standard, so the
                                    // same space appears on each.
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, readLightSkin.CalSpaceType);
                                    Assert.IsTrue(readLightSkin.HasReflValues);
                                    double[] expectedLightSkinReflValues = ConvertTo0To100Format(new double[]{ 0.1674, 0.182, 0.1854, 0.1907, 0.198, 0.2107, 0.2321, 0.265, 0.3054, 0.3394,
                                     0.3588, 0.3584, 0.3257, 0.2809, 0.2615, 0.2667, 0.267, 0.2758, 0.3264, 0.4123, 0.4875, 0.5347,
                                     0.5631, 0.5818, 0.6017, 0.6269, 0.6523, 0.6743, 0.7033, 0.7357, 0.7649});
                                    Assert.AreEqual(expectedLightSkinReflValues, readLightSkin.ReflValues);
                                    Assert.IsFalse(readLightSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// Same pair of spectral colors, from a file whose stated standard maps to FORMER_XR for
        /// both samples without prompting.
        /// </summary>
        [Test]
        public void TestReadSpectralCxFFileFormerXRCalStandard()
        {
            // Initialize is the only call recorded, so any PromptForColor call fails the strict
            // mock.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Spectral - Former XR.cxf",
                                                                                        "Horse");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Horse", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // FORMER_XR comes from the file itself here, whereas in the
                                    // unknown-standard test it came from the prompt.
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, readDarkSkin.CalSpaceType);
                                    Assert.IsTrue(readDarkSkin.HasReflValues);
                                    double[] expectedReflValues = ConvertTo0To100Format(new double[]{ 0.058, 0.0594, 0.0594, 0.0584, 0.0581, 0.0591, 0.0599, 0.0601, 0.0603, 0.061,
                                     0.0634, 0.0695, 0.076, 0.0786, 0.0798, 0.0826, 0.0897, 0.1024, 0.1197, 0.135, 0.1434, 0.1455,
                                     0.1499, 0.1594, 0.1721, 0.1842, 0.1913, 0.1928, 0.1878, 0.1734, 0.1704});
                                    Assert.AreEqual(expectedReflValues, readDarkSkin.ReflValues);
                                    Assert.IsFalse(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    // The light-skin sample also reads as FORMER_XR. It does not
                                    // take the FORMER_GT that the prompt gave it in the
                                    // unknown-standard test.
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, readLightSkin.CalSpaceType);
                                    Assert.IsTrue(readLightSkin.HasReflValues);
                                    double[] expectedLightSkinReflValues = ConvertTo0To100Format(new double[]{ 0.1674, 0.182, 0.1854, 0.1907, 0.198, 0.2107, 0.2321, 0.265, 0.3054, 0.3394,
                                     0.3588, 0.3584, 0.3257, 0.2809, 0.2615, 0.2667, 0.267, 0.2758, 0.3264, 0.4123, 0.4875, 0.5347,
                                     0.5631, 0.5818, 0.6017, 0.6269, 0.6523, 0.6743, 0.7033, 0.7357, 0.7649});
                                    Assert.AreEqual(expectedLightSkinReflValues, readLightSkin.ReflValues);
                                    Assert.IsFalse(readLightSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// Same spectral pair, from a file whose stated standard maps to FORMER_GT for both
        /// samples, again without prompting.
        /// </summary>
        [Test]
        public void TestReadSpectralCxFFileFormerGTCalStandard()
        {
            // Only Initialize is expected. The calibration space must come entirely from the file.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Spectral - Former GT.cxf",
                                                                                        "Pig");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Pig", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // FORMER_GT is read from the file for the dark-skin sample.
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, readDarkSkin.CalSpaceType);
                                    Assert.IsTrue(readDarkSkin.HasReflValues);
                                    double[] expectedReflValues = ConvertTo0To100Format(new double[]{ 0.058, 0.0594, 0.0594, 0.0584, 0.0581, 0.0591, 0.0599, 0.0601, 0.0603, 0.061,
                                     0.0634, 0.0695, 0.076, 0.0786, 0.0798, 0.0826, 0.0897, 0.1024, 0.1197, 0.135, 0.1434, 0.1455,
                                     0.1499, 0.1594, 0.1721, 0.1842, 0.1913, 0.1928, 0.1878, 0.1734, 0.1704});
                                    Assert.AreEqual(expectedReflValues, readDarkSkin.ReflValues);
                                    Assert.IsFalse(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    // The light-skin sample shares the file's FORMER_GT standard.
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, readLightSkin.CalSpaceType);
                                    Assert.IsTrue(readLightSkin.HasReflValues);
                                    double[] expectedLightSkinReflValues = ConvertTo0To100Format(new double[]{ 0.1674, 0.182, 0.1854, 0.1907, 0.198, 0.2107, 0.2321, 0.265, 0.3054, 0.3394,
                                     0.3588, 0.3584, 0.3257, 0.2809, 0.2615, 0.2667, 0.267, 0.2758, 0.3264, 0.4123, 0.4875, 0.5347,
                                     0.5631, 0.5818, 0.6017, 0.6269, 0.6523, 0.6743, 0.7033, 0.7357, 0.7649});
                                    Assert.AreEqual(expectedLightSkinReflValues, readLightSkin.ReflValues);
                                    Assert.IsFalse(readLightSkin.HasLabValues);
                                    Assert.AreEqual(EIllumObs.C_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// Converts reflectances from the 0 to 1 format vaues to the 0 to 100 format used by IntelliTrax
        /// </summary>
        /// <param name="refls0To1Format">refls as a 0 to 1 format</param>
        /// <returns>the same refls as 0 to 100 format</returns>
        private static double[] ConvertTo0To100Format(IList<double> refls0To1Format)
        {
            // The output has the same length as the input. An empty list gives an empty array, and
            // a null argument throws when Count is read.
            double[] refls0To100Format = new double[refls0To1Format.Count];
            for (int i = 0; i < refls0To1Format.Count; i++)
            {
                // Each value is multiplied by 100, then rounded to five decimals. The rounding
                // drops binary noise the multiplication can add in the last bits, so the result
                // equals the shorter decimal written in the tests. For example, 0.075584962964058
                // becomes 7.5584962964058, which rounds to 7.5585.
                refls0To100Format[i] = System.Math.Round(refls0To1Format[i] * 100, 5);
            }

            // A new array is returned, and the caller's list is left unchanged.
            return refls0To100Format;
        }

        /// <summary>
        /// The Lab counterpart of the unknown-standard spectral test. The Lab-only file gives no
        /// recognised calibration standard, so each sample's space comes from the prompt answer for
        /// its name.
        /// </summary>
        [Test]
        public void TestReadLabCxFFileUnknownStandard()
        {
            _promptForUnknownCalStandard.Initialize();
            // "dark skin" is answered with FORMER_XR and "light skin" with FORMER_GT. The asserts
            // below check that each answer lands on the matching sample.
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("dark skin")).Return(ECalSpaceType.FORMER_XR);
            Expect.Call(_promptForUnknownCalStandard.PromptForColor("light skin")).Return(ECalSpaceType.FORMER_GT);

            ReplayAndVerify(delegate
                                {
                                  // Read is given a Lab-only file, and the returned samples must
                                  // carry Lab values but no reflectances.
                                  CxfPalette[] readCxfPalettes= _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Lab.cxf",
                                                                                        "Monkey");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, readDarkSkin.CalSpaceType);
                                    // A file with only Lab data gives samples with HasReflValues
                                    // false and HasLabValues true.
                                    Assert.IsFalse(readDarkSkin.HasReflValues);
                                    Assert.IsTrue(readDarkSkin.HasLabValues);
                                    // Lab values are compared exactly and without scaling. Unlike
                                    // reflectances, Lab components keep the numbers found in the
                                    // file, for example 37.986 for L.
                                    Assert.AreEqual(37.986, readDarkSkin.LabL);
                                    Assert.AreEqual(13.555, readDarkSkin.LabA);
                                    Assert.AreEqual(14.059, readDarkSkin.LabB);
                                    // The asserts expect the illuminant/observer to read as A_2
                                    // for both Lab samples.
                                    Assert.AreEqual(EIllumObs.A_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, readLightSkin.CalSpaceType);
                                    Assert.IsFalse(readLightSkin.HasReflValues);
                                    Assert.IsTrue(readLightSkin.HasLabValues);
                                    // The second sample's Lab values, for example L 65.711 and a
                                    // 18.13, must be read independently of the first sample's.
                                    Assert.AreEqual(65.711, readLightSkin.LabL);
                                    Assert.AreEqual(18.13, readLightSkin.LabA);
                                    Assert.AreEqual(17.81, readLightSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// Reads a Lab file whose two samples read as REFERENCE without prompting. The Lab numbers
        /// match the other Lab files, so only the names and calibration space differ.
        /// </summary>
        [Test]
        public void TestReadLabCxFFileReferenceStandards()
        {
            // Only Initialize is recorded, so any attempt to prompt for these reference samples
            // fails the strict mock.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
            {
                CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two Reference colors.cxf",
                                                                       "Monkey");
                Assert.AreEqual(1, readCxfPalettes.Length);
                Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                CxfSample isoBlack = readCxfPalettes[0].Samples[0];
                Assert.AreEqual("ISO Black", isoBlack.SampleName);
                // REFERENCE is mapped directly from the file for this sample.
                Assert.AreEqual(ECalSpaceType.REFERENCE, isoBlack.CalSpaceType);
                Assert.IsFalse(isoBlack.HasReflValues);
                Assert.IsTrue(isoBlack.HasLabValues);
                Assert.AreEqual(37.986, isoBlack.LabL);
                Assert.AreEqual(13.555, isoBlack.LabA);
                Assert.AreEqual(14.059, isoBlack.LabB);
                Assert.AreEqual(EIllumObs.A_2, isoBlack.IllumObs);

                CxfSample isoCyan = readCxfPalettes[0].Samples[1];
                Assert.AreEqual("ISO Cyan", isoCyan.SampleName);
                // The second sample is also REFERENCE, so the mapping holds for every sample in
                // the file, not just the first.
                Assert.AreEqual(ECalSpaceType.REFERENCE, isoCyan.CalSpaceType);
                Assert.IsFalse(isoCyan.HasReflValues);
                Assert.IsTrue(isoCyan.HasLabValues);
                Assert.AreEqual(65.711, isoCyan.LabL);
                Assert.AreEqual(18.13, isoCyan.LabA);
                Assert.AreEqual(17.81, isoCyan.LabB);
                Assert.AreEqual(EIllumObs.A_2, isoCyan.IllumObs);
            });
        }

        /// <summary>
        /// The Lab pair again, from a file whose stated standard maps to ALRALIO08 for both samples
        /// with no prompting.
        /// </summary>
        [Test]
        public void TestReadLabCxFFileXRGAStandard()
        {
            // The recorded Initialize is the only expectation, so PromptForColor must not be
            // called.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Lab - XRGA.cxf",
                                                                                        "Monkey");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // The stated standard maps to ALRALIO08, the same space the
                                    // spectral variant of this file produced.
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, readDarkSkin.CalSpaceType);
                                    Assert.IsFalse(readDarkSkin.HasReflValues);
                                    Assert.IsTrue(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(37.986, readDarkSkin.LabL);
                                    Assert.AreEqual(13.555, readDarkSkin.LabA);
                                    Assert.AreEqual(14.059, readDarkSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    Assert.AreEqual(ECalSpaceType.ALRALIO08, readLightSkin.CalSpaceType);
                                    Assert.IsFalse(readLightSkin.HasReflValues);
                                    Assert.IsTrue(readLightSkin.HasLabValues);
                                    Assert.AreEqual(65.711, readLightSkin.LabL);
                                    Assert.AreEqual(18.13, readLightSkin.LabA);
                                    Assert.AreEqual(17.81, readLightSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// The Lab pair from a file whose stated standard maps to FORMER_XR for both samples.
        /// </summary>
        [Test]
        public void TestReadLabCxFFileFormerXRStandard()
        {
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Lab - Former XR.cxf",
                                                                                        "Monkey");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // FORMER_XR comes from the file. The unknown-standard Lab test
                                    // produced it only through the prompt.
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, readDarkSkin.CalSpaceType);
                                    Assert.IsFalse(readDarkSkin.HasReflValues);
                                    Assert.IsTrue(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(37.986, readDarkSkin.LabL);
                                    Assert.AreEqual(13.555, readDarkSkin.LabA);
                                    Assert.AreEqual(14.059, readDarkSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_XR, readLightSkin.CalSpaceType);
                                    Assert.IsFalse(readLightSkin.HasReflValues);
                                    Assert.IsTrue(readLightSkin.HasLabValues);
                                    Assert.AreEqual(65.711, readLightSkin.LabL);
                                    Assert.AreEqual(18.13, readLightSkin.LabA);
                                    Assert.AreEqual(17.81, readLightSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// The Lab pair from a file whose stated standard maps to FORMER_GT for both samples.
        /// </summary>
        [Test]
        public void TestReadLabCxFFileFormerGTStandard()
        {
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
                                {
                                    CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 Two colors Lab - Former GT.cxf",
                                                                                        "Monkey");
                                    Assert.AreEqual(1, readCxfPalettes.Length);
                                    Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                                    Assert.AreEqual(2, readCxfPalettes[0].Samples.Length);

                                    CxfSample readDarkSkin = readCxfPalettes[0].Samples[0];
                                    Assert.AreEqual("dark skin", readDarkSkin.SampleName);
                                    // FORMER_GT comes from the file, and both samples get it.
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, readDarkSkin.CalSpaceType);
                                    Assert.IsFalse(readDarkSkin.HasReflValues);
                                    Assert.IsTrue(readDarkSkin.HasLabValues);
                                    Assert.AreEqual(37.986, readDarkSkin.LabL);
                                    Assert.AreEqual(13.555, readDarkSkin.LabA);
                                    Assert.AreEqual(14.059, readDarkSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readDarkSkin.IllumObs);

                                    CxfSample readLightSkin = readCxfPalettes[0].Samples[1];
                                    Assert.AreEqual("light skin", readLightSkin.SampleName);
                                    Assert.AreEqual(ECalSpaceType.FORMER_GT, readLightSkin.CalSpaceType);
                                    Assert.IsFalse(readLightSkin.HasReflValues);
                                    Assert.IsTrue(readLightSkin.HasLabValues);
                                    Assert.AreEqual(65.711, readLightSkin.LabL);
                                    Assert.AreEqual(18.13, readLightSkin.LabA);
                                    Assert.AreEqual(17.81, readLightSkin.LabB);
                                    Assert.AreEqual(EIllumObs.A_2, readLightSkin.IllumObs);
                                });
        }

        /// <summary>
        /// Runs Read outside ReplayAndVerify with no expectations recorded. It requires the builder
        /// to reject the whole file with an ApplicationException when a sample holds neither
        /// spectral nor Lab data in the 0/45 geometry.
        /// </summary>
        [Test]
        public void TestSphereData()
        {
            try
            {
                // Read's return value is never used, because reaching the next line means no
                // exception was thrown.
                _cxfPaletteBuilder.Read(".\\TestData\\iQC.cxf", "Ball");
                Assert.Fail("should have thrown because the cxf sample has sphere data, not 0/45");
            }
            catch (System.ApplicationException e)
            {
                // The message is compared in full. It names the offending item, 'CO-0346', so any
                // change to its wording or punctuation breaks this test.
                Assert.AreEqual("Only CxF3 files with 0/45 Spectral or Lab values are supported. This item 'CO-0346' does not contain either and is invalid for import.", e.Message);
            }
        }

        /// <summary>
        /// Checks that a sample holding only LCh values, with no Lab or spectral data, is rejected
        /// with the same message as the sphere-data file.
        /// </summary>
        [Test]
        public void TestLChData()
        {
            try
            {
                // Reaching Assert.Fail means Read returned normally, which this test treats as a
                // failure.
                _cxfPaletteBuilder.Read(".\\TestData\\CxF3 One color LCh.cxf", "Lick");
                Assert.Fail("should have thrown because the cxf sample has only LCh, not Lab or Reflectance data");
            }
            catch (System.ApplicationException e)
            {
                // The same message template as for sphere data, this time naming 'dark skin' as
                // the item that lacks usable data.
                Assert.AreEqual("Only CxF3 files with 0/45 Spectral or Lab values are supported. This item 'dark skin' does not contain either and is invalid for import.", e.Message);
            }
        }
        
        /// <summary>
        /// Reads a spectral fixture with four samples. It checks that the builder maps the file's
        /// spectra into exactly 31 values per sample, keeps samples that share a name as separate
        /// entries in file order, and gives them ALRALIO08 without prompting.
        /// </summary>
        [Test]
        public void TestIFSFile36Wavelengths()
        {
            // Only Initialize is recorded, so the calibration standard must be resolved from the
            // file.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
            {
                CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\IFS6.cxf",
                                                                       "Squirrel");
                Assert.AreEqual(1, readCxfPalettes.Length);
                Assert.AreEqual("Squirrel", readCxfPalettes[0].PaletteName);
                // All four samples come back even though each has the same name, "714C". Duplicate
                // names are not merged or dropped.
                Assert.AreEqual(4, readCxfPalettes[0].Samples.Length);


                CxfSample paint = readCxfPalettes[0].Samples[0];
                // Samples are told apart by their index and spectrum alone, because every name
                // here is "714C".
                Assert.AreEqual("714C", paint.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, paint.CalSpaceType);
                Assert.IsTrue(paint.HasReflValues);

                // Many-digit 0 to 1 values are scaled and rounded to five places. For example,
                // 0.1220373287797 becomes 12.20373, so the builder's output must match at that
                // precision.
                double[] expectedPaintRefls = ConvertTo0To100Format(new double[]{ 0.075584962964058, 0.1220373287797, 0.17770680785179, 0.18496249616146, 0.1799198538065, 0.16968280076981,
                                                                                0.16393679380417, 0.1640662997961, 0.16724194586277, 0.17706735432148, 0.19659118354321, 0.2181576192379,
                                                                                0.23492470383644, 0.25912672281265, 0.31890919804573, 0.42925405502319, 0.56265950202942, 0.66731983423233,
                                                                                0.71927428245544, 0.742456138134, 0.75181877613068, 0.75665658712387, 0.76230776309967, 0.76938760280609,
                                                                                0.77884536981583, 0.78699231147766, 0.79155611991882, 0.78964531421661, 0.78896033763885, 0.79263442754745,
                                                                                0.79923033714294});
                // This checks the expected array itself, so a value lost when editing the literal
                // shows up as a length failure rather than a confusing mismatch.
                Assert.AreEqual(31, expectedPaintRefls.Length);
                Assert.AreEqual(expectedPaintRefls, paint.ReflValues);
                // Whatever the source file's wavelength layout, the reader must produce exactly 31
                // values per sample.
                Assert.AreEqual(31, paint.ReflValues.Length);

                Assert.IsFalse(paint.HasLabValues);
                Assert.AreEqual(EIllumObs.A_2, paint.IllumObs);

                // The second "714C" sample's spectrum is close to, but not the same as, the first.
                // This catches a reader that reuses one sample's values for another.
                CxfSample paint2 = readCxfPalettes[0].Samples[1];
                Assert.AreEqual("714C", paint2.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, paint2.CalSpaceType);
                Assert.IsTrue(paint2.HasReflValues);

                double[] expectedPaint2Refls = ConvertTo0To100Format(new double[]{ 0.077957071363926, 0.12982848286629, 0.18928772211075, 0.19743321835995, 0.19247402250767, 0.18154810369015,
                                                                                0.17540816962719, 0.17586967349052, 0.17882174253464, 0.18885810673237, 0.20877699553967, 0.2308736294508,
                                                                                0.24787212908268, 0.27236199378967, 0.33283925056458, 0.44356694817543, 0.57580995559692, 0.67798107862473,
                                                                                0.72833013534546, 0.75074136257172, 0.75942021608353, 0.76420313119888, 0.77021008729935, 0.77734237909317,
                                                                                0.78687810897827, 0.79519963264465, 0.79965150356293, 0.79727882146835, 0.7966365814209, 0.80063366889954,
                                                                                0.80750554800034});
                Assert.AreEqual(31, expectedPaint2Refls.Length);
                Assert.AreEqual(expectedPaint2Refls, paint2.ReflValues);
                Assert.AreEqual(31, paint2.ReflValues.Length);

                Assert.IsFalse(paint2.HasLabValues);
                Assert.AreEqual(EIllumObs.A_2, paint2.IllumObs);

                // The third sample has very low reflectances. For example, 0.0081135248765349
                // scales and rounds to 0.81135, which tests precision near zero.
                CxfSample background = readCxfPalettes[0].Samples[2];
                Assert.AreEqual("714C", background.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, background.CalSpaceType);
                Assert.IsTrue(background.HasReflValues);

                double[] expectedBkgdRefls = ConvertTo0To100Format(new double[]{ 0.0081135248765349, 0.0074901832267642, 0.0073699671775103, 0.0073735332116485, 0.0073721162043512, 0.0073744314722717,
                                                                                0.0073452345095575, 0.0073446030728519, 0.0073417122475803, 0.0074418326839805, 0.0075842249207199, 0.0075339036993682,
                                                                                0.0073417122475803, 0.0073417122475803, 0.0075391880236566, 0.0088428007438779, 0.0089288977906108, 0.008085391484201,
                                                                                0.0073447334580123, 0.0073903719894588, 0.00738466065377, 0.0073709725402296, 0.0073680742643774, 0.0073569561354816,
                                                                                0.0073550306260586, 0.0073536639101803, 0.0073529998771846, 0.0073685920797288, 0.0073841609992087, 0.0074114631861448,
                                                                                0.0074504967778921});
                Assert.AreEqual(31, expectedBkgdRefls.Length);
                Assert.AreEqual(expectedBkgdRefls, background.ReflValues);
                Assert.AreEqual(31, background.ReflValues.Length);

                Assert.IsFalse(background.HasLabValues);
                Assert.AreEqual(EIllumObs.A_2, background.IllumObs);

                // The fourth sample rises steeply at the short end, from 37.25489 to 65.44842
                // across its first two values after scaling.
                CxfSample backing = readCxfPalettes[0].Samples[3];
                Assert.AreEqual("714C", backing.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, backing.CalSpaceType);
                Assert.IsTrue(backing.HasReflValues);

                double[] expectedBackingRefls = ConvertTo0To100Format(new double[]{ 0.37254893779755, 0.65448421239853, 0.89265418052673, 0.96038752794266, 0.9790735244751, 0.94359976053238,
                                                                                  0.91402631998062, 0.90252137184143, 0.88873183727264, 0.87781774997711, 0.87229722738266, 0.86820340156555,
                                                                                  0.86548918485641, 0.85901421308517, 0.85457003116608, 0.85210013389587, 0.85038936138153, 0.852270424366,
                                                                                  0.84953933954239, 0.84861922264099, 0.85069000720978, 0.85926508903503, 0.87205117940903, 0.88263422250748,
                                                                                  0.89297264814377, 0.90171128511429, 0.90856170654297, 0.91451275348663, 0.91841197013855, 0.92153578996658,
                                                                                  0.92476904392242});
                Assert.AreEqual(31, expectedBackingRefls.Length);
                Assert.AreEqual(expectedBackingRefls, backing.ReflValues);
                Assert.AreEqual(31, backing.ReflValues.Length);

                Assert.IsFalse(backing.HasLabValues);
                Assert.AreEqual(EIllumObs.A_2, backing.IllumObs);
            });
        }

        /// <summary>
        /// Builds a one-sample CxF3 file in memory whose spectrum is sampled every 5 nm from 400
        /// nm. It checks that the builder picks the values at 10 nm steps into its 31 slots rather
        /// than taking the first 31 values in order.
        /// </summary>
        [Test]
        public void TestReadSpectralCxFFile5nmIncrement()
        {
            _promptForUnknownCalStandard.Initialize();

            // 61 values at 5 nm from 400 nm, each being its wavelength / 1000; only the 10 nm ones
            // belong in the 31 slots.
            string values = "";
            // From 400 to 700 inclusive in steps of 5 gives (700 − 400) / 5 + 1 = 61 values.
            for (int wavelength = 400; wavelength <= 700; wavelength += 5)
            {
                // InvariantCulture writes a '.' decimal separator whatever the machine's locale,
                // so the XML numbers parse the same everywhere. For example, 410 becomes " 0.41".
                values += " " + (wavelength / 1000.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // GetTempFileName creates an empty file with a unique name, which the next line
            // overwrites with the XML.
            string fileName = Path.GetTempFileName();
            // A minimal document: one object whose spectrum starts at 400 and points to color
            // specification 1. That specification gives 45/0 single-angle geometry, a wavelength
            // range with Increment 5 and a stated calibration standard, so no prompt is needed.
            File.WriteAllText(fileName, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cc:CxF xmlns:cc=\"http://colorexchangeformat.com/CxF3-core\"><cc:Resources><cc:ObjectCollection>" +
                "<cc:Object ObjectType=\"Standard\" Name=\"grey\" Id=\"1\"><cc:ColorValues><cc:ReflectanceSpectrum ColorSpecification=\"1\" StartWL=\"400\">" + values.Trim() +
                "</cc:ReflectanceSpectrum></cc:ColorValues></cc:Object></cc:ObjectCollection><cc:ColorSpecificationCollection><cc:ColorSpecification Id=\"1\"><cc:MeasurementSpec>" +
                "<cc:MeasurementType>Spectrum_Reflectance</cc:MeasurementType><cc:GeometryChoice><cc:SingleAngle><cc:IlluminationAngle>45</cc:IlluminationAngle><cc:MeasurementAngle>0</cc:MeasurementAngle></cc:SingleAngle></cc:GeometryChoice>" +
                "<cc:WavelengthRange StartWL=\"400\" Increment=\"5\" /><cc:CalibrationStandard>XRGA</cc:CalibrationStandard></cc:MeasurementSpec></cc:ColorSpecification></cc:ColorSpecificationCollection></cc:Resources></cc:CxF>");

            // Only Initialize is recorded for this test. The file states its standard, so
            // PromptForColor must not be called.
            ReplayAndVerify(delegate
            {
                // Takes the first palette and its first sample. The file defines only one object,
                // named "grey".
                CxfSample sample = _cxfPaletteBuilder.Read(fileName, "Otter")[0].Samples[0];
                // Slot 1 must hold the 410 nm value, 0.41 × 100 = 41.0. If the reader ignored the
                // 5 nm increment and took values in sequence, slot 1 would hold the 405 nm value,
                // 40.5.
                Assert.AreEqual(41.0, sample.ReflValues[1]);
                // Slot 30 is 400 + 30 × 10 = 700 nm, the 61st and last value in the file, giving
                // 0.7 × 100 = 70.0.
                Assert.AreEqual(70.0, sample.ReflValues[30]);
            });
        }

        /// <summary>
        /// Checks that a file whose illuminant and observer pair has no EIllumObs mapping is
        /// rejected with an ApplicationException rather than read with a guessed pair.
        /// </summary>
        [Test]
        public void TestReadCxFFileUnsupportedIlluminant()
        {
            // Initialize is recorded, so the test passes its verification only if Read calls
            // Initialize before it throws on the illuminant.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
            {
                try
                {
                    // The fixture's name marks it as the Unicode sample file with an unsupported
                    // illuminant. Reaching the next line means Read accepted it.
                    _cxfPaletteBuilder.Read(".\\TestData\\CxF3 UnicodeSampleUnsupportedIlluminant.cxf",
                                            "Monkey");
                    Assert.Fail("This should have thrown because the cxf file has an illuminant that is not supported by IntelliTrax");
                }
                catch (System.ApplicationException e)
                {
                    // The full message is compared. It quotes the illuminant and observer names
                    // exactly as they appear in the file, 'EIlluminant__TL84' and
                    // 'EObserver__2_Degree'.
                    Assert.AreEqual("The CxF Illuminant and Observer combination of 'EIlluminant__TL84' and 'EObserver__2_Degree' is not supported by this application.", e.Message);
                }
            });
        }

        /// <summary>
        /// Reads an eight-sample spectral file whose sample names use several non-ASCII scripts.
        /// Exact string comparison requires the builder to decode the names without loss, and every
        /// sample reads as ALRALIO08 without prompting.
        /// </summary>
        [Test]
        public void TestReadUnicodeCxFFile()
        {
            // Only Initialize is recorded, so the file's stated standard must map to ALRALIO08 by
            // itself.
            _promptForUnknownCalStandard.Initialize();

            ReplayAndVerify(delegate
            {
                CxfPalette[] readCxfPalettes = _cxfPaletteBuilder.Read(".\\TestData\\CxF3 UnicodeSample.cxf",
                                                                       "Monkey");
                Assert.AreEqual(1, readCxfPalettes.Length);
                Assert.AreEqual("Monkey", readCxfPalettes[0].PaletteName);
                // All eight samples are expected, in file order.
                Assert.AreEqual(8, readCxfPalettes[0].Samples.Length);

                //yellow
                CxfSample readYellow = readCxfPalettes[0].Samples[0];
                // The name is compared as an exact string, so any decoding that replaces or drops
                // characters fails here.
                Assert.AreEqual("黄色", readYellow.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readYellow.CalSpaceType);
                Assert.IsTrue(readYellow.HasReflValues);
                // The first value, 0.4533, scales to 45.33. All 31 values must match exactly after
                // scaling.
                double[] expectedYellowReflValues = ConvertTo0To100Format(new double[]{ 0.4533, 0.6881, 0.804, 0.8362, 0.8428, 0.8453, 0.8475, 0.8482, 0.8502, 0.8513, 0.8502, 0.8485, 0.8441, 0.8398,
                                                                                        0.84, 0.8393, 0.8388, 0.8395, 0.8453, 0.8511, 0.8542, 0.8532, 0.8527, 0.8532, 0.8574, 0.862, 0.8678, 0.8694,
                                                                                        0.8699, 0.8682, 0.8689});
                Assert.AreEqual(expectedYellowReflValues, readYellow.ReflValues);
                Assert.IsFalse(readYellow.HasLabValues);
                // The asserts expect D50_2 to be read for this file.
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //green
                CxfSample readGreen = readCxfPalettes[0].Samples[1];
                // The second name is also non-Latin and is compared exactly, like the first.
                Assert.AreEqual("緑", readGreen.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readGreen.CalSpaceType);
                Assert.IsTrue(readGreen.HasReflValues);
                double[] expectedGreenReflValues = ConvertTo0To100Format(new double[]{ 0.4174, 0.5919, 0.6599, 0.677, 0.6848, 0.6893, 0.6908, 0.691, 0.6913, 0.6931, 0.6941, 0.6971, 0.6981,
                                                                                       0.6973, 0.6979, 0.6964, 0.6978, 0.7003, 0.7041, 0.7056, 0.7046, 0.7022, 0.7002, 0.6992, 0.7, 0.7025, 0.7046,
                                                                                       0.7064, 0.704, 0.6998, 0.6948});
                Assert.AreEqual(expectedGreenReflValues, readGreen.ReflValues);
                Assert.IsFalse(readGreen.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //blue
                CxfSample readBlue = readCxfPalettes[0].Samples[2];
                // The third name mixes two character types and must round-trip character for
                // character.
                Assert.AreEqual("青い", readBlue.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readBlue.CalSpaceType);
                Assert.IsTrue(readBlue.HasReflValues);
                double[] expectedBlueReflValues = ConvertTo0To100Format(new double[]{ 0.3514, 0.4584, 0.4904, 0.4974, 0.5, 0.5013, 0.5018, 0.5001, 0.5, 0.4999, 0.4992, 0.5005, 0.5002, 0.4989, 0.4978,
                                                                                      0.4978, 0.4993, 0.5003, 0.5041, 0.5042, 0.5026, 0.4991, 0.4975, 0.4965, 0.495, 0.4921, 0.491, 0.4893, 0.4865,
                                                                                      0.4828, 0.4799});
                Assert.AreEqual(expectedBlueReflValues, readBlue.ReflValues);
                Assert.IsFalse(readBlue.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //pink
                CxfSample readPink = readCxfPalettes[0].Samples[3];
                // The fourth name uses yet another script and gets the same exact comparison.
                Assert.AreEqual("ピンク", readPink.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readPink.CalSpaceType);
                Assert.IsTrue(readPink.HasReflValues);
                double[] expectedPinkReflValues = ConvertTo0To100Format(new double[]{ 0.2566, 0.3098, 0.3246, 0.3338, 0.3406, 0.3451, 0.3444, 0.3441, 0.3429, 0.3427, 0.3418, 0.3427, 0.3416,
                                                                                      0.3402, 0.3393, 0.3402, 0.3401, 0.3388, 0.339, 0.3421, 0.3476, 0.3498, 0.3499, 0.3488, 0.3475, 0.3457, 0.345,
                                                                                      0.3434, 0.3416, 0.3387, 0.3363});
                Assert.AreEqual(expectedPinkReflValues, readPink.ReflValues);
                Assert.IsFalse(readPink.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //dark green
                CxfSample readDarkGreen = readCxfPalettes[0].Samples[4];
                // The fifth name is a multi-character string, compared exactly.
                Assert.AreEqual("深緑色", readDarkGreen.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readDarkGreen.CalSpaceType);
                Assert.IsTrue(readDarkGreen.HasReflValues);
                double[] expectedDarkGreenReflValues = ConvertTo0To100Format(new double[]{ 0.1858, 0.2134, 0.2199, 0.2237, 0.2272, 0.2302, 0.2295, 0.2283, 0.2276, 0.2277, 0.2277, 0.2285, 0.2288,
                                                                                           0.2291, 0.2286, 0.2277, 0.2267, 0.2258, 0.2267, 0.2286, 0.2288, 0.2267, 0.225, 0.2233, 0.2217, 0.2195, 0.218,
                                                                                           0.2163, 0.2147, 0.2117, 0.2096});
                Assert.AreEqual(expectedDarkGreenReflValues, readDarkGreen.ReflValues);
                Assert.IsFalse(readDarkGreen.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //white
                CxfSample readWhite = readCxfPalettes[0].Samples[5];
                // The sixth name is Latin text containing a non-ASCII letter, which must survive
                // decoding.
                Assert.AreEqual("Weiß", readWhite.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readWhite.CalSpaceType);
                Assert.IsTrue(readWhite.HasReflValues);
                double[] expectedWhiteReflValues = ConvertTo0To100Format(new double[]{ 0.1103, 0.1225, 0.127, 0.1307, 0.1358, 0.138, 0.1378, 0.1368, 0.1362, 0.1361, 0.136, 0.1365, 0.1363, 0.1359,
                                                                                       0.1359, 0.1347, 0.1334, 0.1331, 0.1355, 0.1392, 0.1403, 0.1386, 0.1364, 0.1346, 0.1339, 0.1329, 0.1324, 0.1317,
                                                                                       0.1302, 0.1281, 0.1268});
                Assert.AreEqual(expectedWhiteReflValues, readWhite.ReflValues);
                Assert.IsFalse(readWhite.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //green
                CxfSample readGreenEn = readCxfPalettes[0].Samples[6];
                // The seventh name is Latin text with an accented vowel, compared exactly.
                Assert.AreEqual("Grün", readGreenEn.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readGreenEn.CalSpaceType);
                Assert.IsTrue(readGreenEn.HasReflValues);
                double[] expectedGreenEnReflValues = ConvertTo0To100Format(new double[]{ 0.0774, 0.0829, 0.084, 0.0835, 0.0829, 0.0827, 0.0829, 0.0827, 0.0825, 0.0822, 0.0819, 0.0829, 0.0826,
                                                                                         0.0816, 0.0817, 0.0841, 0.0864, 0.0875, 0.088, 0.0878, 0.0862, 0.0837, 0.0822, 0.0813, 0.0807, 0.0809, 0.0815,
                                                                                         0.0813, 0.0796, 0.077, 0.0742});
                Assert.AreEqual(expectedGreenEnReflValues, readGreenEn.ReflValues);
                Assert.IsFalse(readGreenEn.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);

                //brown
                CxfSample readBrown = readCxfPalettes[0].Samples[7];
                // The eighth name is in Greek script, compared exactly as the file's last sample.
                Assert.AreEqual("καφετής", readBrown.SampleName);
                Assert.AreEqual(ECalSpaceType.ALRALIO08, readBrown.CalSpaceType);
                Assert.IsTrue(readBrown.HasReflValues);
                // The last sample has the smallest reflectances in the file, from 0.0368 (3.68
                // after scaling) upward. Every one of the 31 values must match exactly.
                double[] expectedBrownReflValues = ConvertTo0To100Format(new double[]{ 0.0368, 0.0393, 0.04, 0.0418, 0.043, 0.0432, 0.0427, 0.0424, 0.0421, 0.0422, 0.0423, 0.0431, 0.0434,
                                                                                       0.0437, 0.0436, 0.0438, 0.0444, 0.045, 0.0457, 0.0462, 0.0459, 0.0449, 0.0442, 0.0435, 0.0429, 0.0422, 0.0419,
                                                                                       0.0415, 0.0408, 0.04, 0.0393});
                Assert.AreEqual(expectedBrownReflValues, readBrown.ReflValues);
                Assert.IsFalse(readBrown.HasLabValues);
                Assert.AreEqual(EIllumObs.D50_2, readYellow.IllumObs);
            });
        }
    }
}
