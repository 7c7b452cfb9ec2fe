/*
 * Unit tests for OpticsDiagnosticTestRunner that drive RunDiagnostic against strict Rhino mocks of
 * its command factory, instrument IO, error checker, helper and message shower. Each test records
 * the calls the runner must make, then runs it inside ReplayAndVerify while collecting every
 * DiagnosticFeedback string into a list. The scenarios cover a passing run, the same run under
 * German culture, a failed configure step, a too-high dE reading, an instrument-reported error and
 * an exception from the send. Each one checks the boolean result and exactly two feedback lines.
 */
using System.Collections.Generic;
using System.Globalization;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace InstrumentUtility.Diagnostics
{

    /// <summary>
    /// Fixture built on MockTestClass, whose Mocks repository creates the strict mocks used here,
    /// so any call the runner makes that was not recorded fails the test.
    /// </summary>
    [TestFixture]
    public class TestOpticsDiagnosticTestRunner : MockTestClass
    {
        private OpticsDiagnosticTestRunner instance;

        /// <summary>
        /// One mock per constructor dependency, plus the result and error objects that the mocked
        /// calls hand back to the runner.
        /// </summary>
        private ICapricornCommandFactory commandFactoryMock;
        private ICapricornIO capricornIOMock;
        private IErrorChecker errorCheckerMock;
        private DiagnosticTestRunnerHelper helperMock;
        private IShower showerMock;
        private SimpleResultError simpleResultErrorMock;
        private SendResult sendResultMock;


        /// <summary>
        /// Creates fresh mocks for every test and registers, rather than runs, the runner's
        /// construction, so the instance is built from these mocks.
        /// </summary>
        protected override void SetupImpl()
        {
            commandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            capricornIOMock = Mocks.CreateMock<ICapricornIO>();
            errorCheckerMock = Mocks.CreateMock<IErrorChecker>();
            helperMock = Mocks.CreateMock<DiagnosticTestRunnerHelper>();
            showerMock = Mocks.CreateMock<IShower>();
            simpleResultErrorMock = Mocks.CreateMock<SimpleResultError>();
            sendResultMock = Mocks.CreateMock<SendResult>();
            // The delegate captures the mock fields, so the runner gets whichever mocks this setup
            // just assigned.
            StoreConstructor(delegate
            {
                instance = new OpticsDiagnosticTestRunner(commandFactoryMock, capricornIOMock, errorCheckerMock, helperMock, showerMock);
            });
        }

        /// <summary>
        /// No expectations are recorded and the body is empty, so the strict mocks reject any call
        /// made on them while this runs.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(delegate
            {

            });
        }

        /// <summary>
        /// Happy path: configure succeeds, the user is prompted, the white check returns 0.16 dE
        /// with no error, and the run reports success.
        /// </summary>
        [Test]
        public void TestRunDiagnostic()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            // Configure is read as a property and its bytes must be passed unchanged to the
            // helper; the arguments 1024 and 4000 must match exactly.
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            // A null result from SendCommandToInstrument is the success case; a SimpleResultError
            // instead marks failure, as in the configure-fails test.
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(null);
            // Void calls made in record mode become expectations, so the runner must show this
            // exact title and prompt before verifying.
            showerMock.ShowMessage("Optics Check", "Open the calibration plaque assembly and align the measurement reticule with the targeting crosshairs.");


            byte[] verifyWhiteCommand = new byte[] { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.VerifyWhiteCalibration).Return(verifyWhiteCommand);
            // The white check goes straight through the IO mock, with 6000 instead of 4000, and
            // not through the helper.
            Expect.Call(capricornIOMock.SendAndReceive(verifyWhiteCommand, 1024, 6000)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);
            // The runner reads the reading from ResponseString only after HasError returns false.
            Expect.Call(sendResultMock.ResponseString).Return("0.16");
            // The closing prompt is expected in this and every later test that reaches the white
            // check, including the error and exception cases.
            showerMock.ShowMessage("Optics Check", "Slide the protective cover back into place to protect the calibration plaque.");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                // Feedback is raised as an event, so the list records each message in the order
                // the runner sends it.
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsTrue(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual("Configure device for optics succeeded", feedbackList[0]);
                Assert.AreEqual("White optical verification succeeded:  0.16 dE", feedbackList[1]);
            });
        }

        /// <summary>
        /// Same mocks as the happy path, with the current culture switched to de-DE before the run.
        /// </summary>
        [Test]
        public void TestRunDiagnosticGermanCulture()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(null);
            showerMock.ShowMessage("Optics Check", "Open the calibration plaque assembly and align the measurement reticule with the targeting crosshairs.");


            byte[] verifyWhiteCommand = new byte[] { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.VerifyWhiteCalibration).Return(verifyWhiteCommand);
            Expect.Call(capricornIOMock.SendAndReceive(verifyWhiteCommand, 1024, 6000)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);
            Expect.Call(sendResultMock.ResponseString).Return("0.16");
            showerMock.ShowMessage("Optics Check", "Slide the protective cover back into place to protect the calibration plaque.");

            ReplayAndVerify(delegate
            {
                // The culture is changed inside the replay delegate, so it affects only the
                // runner's formatting, not the recorded expectations.
                CultureManager.SetCurrentCulture(new CultureInfo("de-DE"));

                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsTrue(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual("Configure device for optics succeeded", feedbackList[0]);
                // The instrument still answers "0.16", yet the message shows "0,16". The runner
                // must therefore parse the reply independently of culture and then format it with
                // the current culture, otherwise German parsing would read 16.
                Assert.AreEqual("White optical verification succeeded:  0,16 dE", feedbackList[1]);

                // Restores en-US so other tests that expect "0.16" are not affected by the German
                // setting.
                CultureManager.SetCurrentCulture(new CultureInfo("en-US"));
            });
        }

        /// <summary>
        /// When configure fails, neither prompt and no white-check command are recorded, so the
        /// strict mocks prove the runner stops before verifying.
        /// </summary>
        [Test]
        public void TestRunDiagnosticsConfigureFails()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(simpleResultErrorMock);
            // Message and Details are each read once to build the "Message[...] Details[...]" text
            // in the first feedback line.
            Expect.Call(simpleResultErrorMock.Message).Return("i configured wrong");
            Expect.Call(simpleResultErrorMock.Details).Return("54321");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual(@"Configure device for optics failed:  Message[i configured wrong] Details[54321]", feedbackList[0]);
                // Even when skipped, the white check still produces a second feedback line, so a
                // run always reports two lines.
                Assert.AreEqual(@"White optical verification failed:  Could not configure optics", feedbackList[1]);
            });
        }

        /// <summary>
        /// A reading of 0.56 fails while 0.16 passes, so the runner's dE limit lies somewhere
        /// between those two values.
        /// </summary>
        [Test]
        public void TestRunDiagnosticsDeltaETooHigh()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(null);
            showerMock.ShowMessage("Optics Check", "Open the calibration plaque assembly and align the measurement reticule with the targeting crosshairs.");

            byte[] verifyWhiteCommand = new byte[] { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.VerifyWhiteCalibration).Return(verifyWhiteCommand);
            Expect.Call(capricornIOMock.SendAndReceive(verifyWhiteCommand, 1024, 6000)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(false);
            // Only the reading differs from the happy path; the device reports no error.
            Expect.Call(sendResultMock.ResponseString).Return("0.56");
            showerMock.ShowMessage("Optics Check", "Slide the protective cover back into place to protect the calibration plaque.");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual("Configure device for optics succeeded", feedbackList[0]);
                // A failure caused by the limit reports just the reading, without Message or
                // Details.
                Assert.AreEqual(@"White optical verification failed:  0.56 dE", feedbackList[1]);
            });
        }

        /// <summary>
        /// HasError returns true, so the runner asks GetError for the details and never reads
        /// ResponseString.
        /// </summary>
        [Test]
        public void TestRunDiagnosticsErrorFromDevice()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(null);
            showerMock.ShowMessage("Optics Check", "Open the calibration plaque assembly and align the measurement reticule with the targeting crosshairs.");


            byte[] verifyWhiteCommand = new byte[] { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.VerifyWhiteCalibration).Return(verifyWhiteCommand);
            Expect.Call(capricornIOMock.SendAndReceive(verifyWhiteCommand, 1024, 6000)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(true);
            // The error object is read for Message and Details to build the second feedback line.
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("boom");
            Expect.Call(simpleResultErrorMock.Details).Return("error 4");
            showerMock.ShowMessage("Optics Check", "Slide the protective cover back into place to protect the calibration plaque.");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual("Configure device for optics succeeded", feedbackList[0]);
                Assert.AreEqual(@"White optical verification failed:  Message[boom] Details[error 4]", feedbackList[1]);
            });
        }

        /// <summary>
        /// SendAndReceive throws. The runner must catch the exception, report its message, return
        /// false and still show the closing prompt.
        /// </summary>
        [Test]
        public void TestRunDiagnosticsExceptionThrown()
        {
            byte[] configOpticsCommand = new byte[] { 0x03, 0x03, 0x03 };
            Expect.Call(commandFactoryMock.Configure).Return(configOpticsCommand);
            Expect.Call(helperMock.SendCommandToInstrument(configOpticsCommand, 1024, 4000)).Return(null);
            showerMock.ShowMessage("Optics Check", "Open the calibration plaque assembly and align the measurement reticule with the targeting crosshairs.");


            byte[] verifyWhiteCommand = new byte[] { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.VerifyWhiteCalibration).Return(verifyWhiteCommand);
            // No HasError or ResponseString expectations follow, because the exception skips those
            // steps.
            Expect.Call(capricornIOMock.SendAndReceive(verifyWhiteCommand, 1024, 6000)).Throw(new System.Exception("Kaboom!"));
            showerMock.ShowMessage("Optics Check", "Slide the protective cover back into place to protect the calibration plaque.");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += (feedback) => feedbackList.Add(feedback);
                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(2, feedbackList.Count);
                Assert.AreEqual("Configure device for optics succeeded", feedbackList[0]);
                // The exception text appears in square brackets, unlike the "Message[...]
                // Details[...]" format used for device errors.
                Assert.AreEqual(@"White optical verification failed with exception [Kaboom!]", feedbackList[1]);
            });
        }
    }
}
