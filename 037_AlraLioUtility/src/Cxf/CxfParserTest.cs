/*
 * NUnit tests drive CxfParser over a reflectance test file while a Rhino Mocks prompt stands in
 * for the user. Each test records the expected prompt calls and then replays them. The test body
 * loads the file and reads the one sample set it holds. It checks the sample names, the spectral
 * values and the calibration space types taken from the prompt's answers, and expects null once
 * the sets run out. One test shows that a sample answered with Unknown is dropped, and another
 * repeats the reads under the French culture.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility.Rhino;

namespace AlraLio.Utility.Cxf
{
    [TestFixture]
    public class CxfParserTest : MockTestClass
    {
        /// <summary>
        /// Parser under test, built around the mock prompt so that every calibration space answer
        /// comes from recorded expectations.
        /// </summary>
        private CxfParser _parser;
        private IPromptForUnknownCalStandard _promptForUnknownCalStandardMock;

        protected override void SetupImpl()
        {
            // CreateMock gives a strict Rhino Mocks mock, so any prompt call not recorded in a
            // test fails it.
            _promptForUnknownCalStandardMock = Mocks.CreateMock<IPromptForUnknownCalStandard>();
            _parser = new CxfParser(_promptForUnknownCalStandardMock);
        }

        [Test]
        public void TestGetSampleSet()
        {
            // These calls run in record mode and only set expectations: Initialize is expected
            // twice in all, and each colour name gets one PromptForColor call with a fixed answer.
            _promptForUnknownCalStandardMock.Initialize();
            // Each answer becomes the matching sample's CalSpaceType, as the asserts on sample0,
            // sampleSet[1] and sample2 check.
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Sample")).Return(ECalSpaceType.SpectroDensitometer);
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Exciting")).Return(ECalSpaceType.Reflectance);
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Black")).Return(ECalSpaceType.LAB);
            _promptForUnknownCalStandardMock.Initialize();

            // Calls made inside this delegate are matched against the expectations recorded above.
            ReplayAndVerify(delegate
                {
                    // A relative path resolves against the working directory, so the TestData
                    // folder must be reachable from where the tests run.
                    _parser.Load(@".\TestData\refl_test.cxf");
                    CxfSample[] sampleSet = _parser.NextSampleSet();
                    Assert.AreEqual(3, sampleSet.Length);

                    CxfSample sample0 = sampleSet[0];
                    Assert.AreEqual("Sample", sample0.SampleName);
                    Assert.AreEqual(31, sample0.ReflValues.Length);
                    Assert.AreEqual(43.2516, sample0.ReflValues[0]);
                    Assert.AreEqual(ECalSpaceType.SpectroDensitometer, sample0.CalSpaceType);

                    Assert.AreEqual(72.68679999999999, sampleSet[1].ReflValues[12]);
                    Assert.AreEqual(ECalSpaceType.Reflectance, sampleSet[1].CalSpaceType);

                    CxfSample sample2 = sampleSet[2];
                    Assert.AreEqual("Black", sample2.SampleName);
                    // Length - 1 reads the last spectral value of the third sample.
                    Assert.AreEqual(4.23615, sample2.ReflValues[sample2.ReflValues.Length - 1]);
                    Assert.AreEqual(ECalSpaceType.LAB, sample2.CalSpaceType);

                    // Null means there are no further sample sets, because the file holds only
                    // one.
                    Assert.IsNull(_parser.NextSampleSet());
                });
        }

        [Test]
        public void TestGetSampleSetSkipUnknoownCalStandard()
        {
            _promptForUnknownCalStandardMock.Initialize();
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Sample")).Return(ECalSpaceType.SpectroDensitometer);
            // The second sample is answered with Unknown, which is the case under test: the parser
            // leaves it out, so two samples remain.
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Exciting")).Return(ECalSpaceType.Unknown);
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Black")).Return(ECalSpaceType.LAB);
            _promptForUnknownCalStandardMock.Initialize();

            ReplayAndVerify(delegate
                {
                    _parser.Load(@".\TestData\refl_test.cxf");
                    CxfSample[] sampleSet = _parser.NextSampleSet();
                    Assert.AreEqual(2, sampleSet.Length);

                    CxfSample sample0 = sampleSet[0];
                    Assert.AreEqual("Sample", sample0.SampleName);
                    Assert.AreEqual(31, sample0.ReflValues.Length);
                    Assert.AreEqual(43.2516, sample0.ReflValues[0]);
                    Assert.AreEqual(ECalSpaceType.SpectroDensitometer, sample0.CalSpaceType);

                    // With the middle sample dropped, the former third sample now sits at index 1.
                    CxfSample sample2 = sampleSet[1];
                    Assert.AreEqual("Black", sample2.SampleName);
                    Assert.AreEqual(4.23615, sample2.ReflValues[sample2.ReflValues.Length - 1]);
                    Assert.AreEqual(ECalSpaceType.LAB, sample2.CalSpaceType);

                    Assert.IsNull(_parser.NextSampleSet());
                });
        }

        [Test]
        public void TestGetSampleSetCommaLang()
        {
            _promptForUnknownCalStandardMock.Initialize();
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Sample")).Return(ECalSpaceType.SpectroDensitometer);
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Exciting")).Return(ECalSpaceType.Reflectance);
            Expect.Call(_promptForUnknownCalStandardMock.PromptForColor("Black")).Return(ECalSpaceType.LAB);
            _promptForUnknownCalStandardMock.Initialize();

            ReplayAndVerify(delegate
                {
                    // CultureManager culture is shared state, so the original is saved here and
                    // put back in finally.
                    var origCulture = CultureManager.Culture;
                    try
                    {
                        // fr-FR uses a comma as its decimal separator, so getting the same values
                        // as the first test shows that parsing does not follow the current
                        // culture's number format.
                        CultureManager.SetCurrentCulture(new System.Globalization.CultureInfo("fr-FR"));

                        _parser.Load(@".\TestData\refl_test.cxf");
                        CxfSample[] sampleSet = _parser.NextSampleSet();
                        Assert.AreEqual(3, sampleSet.Length);

                        CxfSample sample0 = sampleSet[0];
                        Assert.AreEqual("Sample", sample0.SampleName);
                        Assert.AreEqual(31, sample0.ReflValues.Length);
                        Assert.AreEqual(43.2516, sample0.ReflValues[0]);

                        Assert.AreEqual(72.68679999999999, sampleSet[1].ReflValues[12]);

                        CxfSample sample2 = sampleSet[2];
                        Assert.AreEqual("Black", sample2.SampleName);
                        Assert.AreEqual(4.23615, sample2.ReflValues[sample2.ReflValues.Length - 1]);

                        Assert.IsNull(_parser.NextSampleSet());
                    }
                    finally
                    {
                        // This runs even when an assert throws, so later tests see the original
                        // culture.
                        CultureManager.SetCurrentCulture(origCulture);
                    }
                }
            );
        }
    }
}
