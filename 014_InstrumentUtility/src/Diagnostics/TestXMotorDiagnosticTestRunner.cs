/*
 * Unit tests for XMotorDiagnosticTestRunner. They drive RunDiagnostic through three moves: home,
 * end of console, then home again. Each move gets its command bytes from the command factory and
 * sends them through the diagnostic helper. A null result from the helper means the instrument
 * accepted the move, and the user is then asked to confirm the head position. A SimpleResultError
 * result means the instrument failed, and its Message and Details are read instead of asking the
 * user. Every test expects one DiagnosticFeedback string per move, in order, and RunDiagnostic
 * returns true only when all three moves pass.
 */
using ATSIICore.Measurement.Capricorn;
using InstrumentUtility.Diagnostics;
using NUnit.Framework;
using Rhino.Mocks;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace InstrumentUtility.Diagnostics
{
    /// <summary>
    /// Strict Rhino mocks are created in SetupImpl, and any call a test did not record fails
    /// verification. This means each test's expectation list is the full set of collaborator calls
    /// the runner may make.
    /// </summary>
    [TestFixture]
    public class TestXMotorDiagnosticTestRunner : MockTestClass
    {
        /// <summary>
        /// Built by the stored constructor delegate and used by each test inside its
        /// ReplayAndVerify block.
        /// </summary>
        private XMotorDiagnosticTestRunner instance;
        private ICapricornCommandFactory commandFactoryMock;
        private DiagnosticTestRunnerHelper diagnosticHelperMock;
        private IShower showerMock;
        /// <summary>
        /// Returned by SendCommandToInstrument in the failure tests. Its Message and Details become
        /// the text of the failure feedback.
        /// </summary>
        private SimpleResultError simpleResultErrorMock; 

        protected override void SetupImpl()
        {
            commandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            diagnosticHelperMock = Mocks.CreateMock<DiagnosticTestRunnerHelper>();
            showerMock = Mocks.CreateMock<IShower>();
            simpleResultErrorMock = Mocks.CreateMock<SimpleResultError>();

            // The runner is not built here. The delegate is stored so that construction happens
            // only after a test has recorded its expectations.
            StoreConstructor(delegate {
                instance = new XMotorDiagnosticTestRunner(commandFactoryMock, diagnosticHelperMock, showerMock);
            });
        }

        /// <summary>
        /// The constructor gets no recorded expectations, so it must not touch the command factory,
        /// the helper or the shower.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(delegate
                                {
                                });

        }


        /// <summary>
        /// Happy path: all three moves return null from the helper and the user answers Yes three
        /// times. The command arguments 64 and 20000u must match exactly what the runner passes.
        /// </summary>
        [Test]
        public void TestRunDiagnostic()
        {
            // The bytes are arbitrary; the test only checks that the array the factory returns is
            // the one handed to the helper.
            byte[] moveHomeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(moveHomeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveHomeCommand, 64, 20000u)).Return(null);
            // The title and question text must match character for character, or the strict mock
            // rejects the call.
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            byte[] moveEndCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveEnd).Return(moveEndCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveEndCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the end of the console?")).Return(DialogResult.Yes);

            // MoveHome is recorded a second time because the runner asks the factory again for the
            // final return-home move rather than reusing the first array.
            byte[] homeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(homeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(homeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            ReplayAndVerify(delegate {
                List<string> feedbackList = new List<string>();
                // Feedback is collected through the event so that both the number of messages and
                // their order can be asserted.
                instance.DiagnosticFeedback += delegate(string feedback) { feedbackList.Add(feedback); };

                Assert.IsTrue(instance.RunDiagnostic());

                // Exactly three messages, one per move, in the order home, end, home.
                Assert.AreEqual(3, feedbackList.Count);
                Assert.AreEqual("Move to home test succeeded", feedbackList[0]);
                Assert.AreEqual("Move to end of console test succeeded", feedbackList[1]);
                Assert.AreEqual("Move to home test succeeded", feedbackList[2]);
            });
        }

        /// <summary>
        /// The user answers No after the first home move. The test shows that one failed step does
        /// not stop the run, because the end and return-home moves are still expected.
        /// </summary>
        [Test]
        public void TestRunDiagnosticMoveHomeFailsUserFeedback()
        {
            byte[] moveHomeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(moveHomeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveHomeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.No);

            byte[] moveEndCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveEnd).Return(moveEndCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveEndCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the end of the console?")).Return(DialogResult.Yes);

            byte[] homeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(homeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(homeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += delegate(string feedback) { feedbackList.Add(feedback); };

                // A single user rejection is enough to make the overall result false.
                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(3, feedbackList.Count);
                // There are two spaces after "failed:". The reason text for a user rejection is
                // "User Verification".
                Assert.AreEqual("Move to home test failed:  User Verification", feedbackList[0]);
                Assert.AreEqual("Move to end of console test succeeded", feedbackList[1]);
                Assert.AreEqual("Move to home test succeeded", feedbackList[2]);
            });
        }

        /// <summary>
        /// The final return-home move gets an instrument error instead of a null result.
        /// </summary>
        [Test]
        public void TestRunDiagnosticMoveHomeFailsInstrumentError()
        {
            byte[] moveHomeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(moveHomeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveHomeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            byte[] moveEndCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveEnd).Return(moveEndCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveEndCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the end of the console?")).Return(DialogResult.Yes);

            byte[] homeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(homeCommand);
            // When the helper returns an error, no ShowYesNoMessage call is recorded for this
            // move. The runner must not ask the user about a move the instrument reported as
            // failed.
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(homeCommand, 64, 20000u)).Return(simpleResultErrorMock);
            // The error's Message and Details are each read exactly once, to build the feedback
            // text.
            Expect.Call(simpleResultErrorMock.Message).Return("Boom went the x motor");
            Expect.Call(simpleResultErrorMock.Details).Return("error code 666");

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += delegate(string feedback) { feedbackList.Add(feedback); };

                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(3, feedbackList.Count);
                Assert.AreEqual("Move to home test succeeded", feedbackList[0]);
                Assert.AreEqual("Move to end of console test succeeded", feedbackList[1]);
                // Instrument failures are formatted as "Message[...] Details[...]" after the same
                // "failed:" prefix used for user rejections.
                Assert.AreEqual("Move to home test failed:  Message[Boom went the x motor] Details[error code 666]", feedbackList[2]);
            });
        }

        /// <summary>
        /// The user rejects the end-of-console position. The final home move still runs and
        /// succeeds, but the result is false.
        /// </summary>
        [Test]
        public void TestRunDiagnosticMoveEndFailsUserFeedback()
        {
            byte[] moveHomeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(moveHomeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveHomeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            byte[] moveEndCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveEnd).Return(moveEndCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveEndCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the end of the console?")).Return(DialogResult.No);

            byte[] homeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(homeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(homeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += delegate(string feedback) { feedbackList.Add(feedback); };

                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(3, feedbackList.Count);
                Assert.AreEqual("Move to home test succeeded", feedbackList[0]);
                Assert.AreEqual("Move to end of console test failed:  User Verification", feedbackList[1]);
                Assert.AreEqual("Move to home test succeeded", feedbackList[2]);
            });
        }

        /// <summary>
        /// The move-to-end command fails at the instrument. The following return-home move must
        /// still be sent and confirmed.
        /// </summary>
        [Test]
        public void TestRunDiagnosticMoveEndFailsInstrumentError()
        {
            byte[] moveHomeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(moveHomeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveHomeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            byte[] moveEndCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveEnd).Return(moveEndCommand);
            // Only this step returns the error; the other two steps return null and go on to ask
            // the user.
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(moveEndCommand, 64, 20000u)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("something is on fire");
            Expect.Call(simpleResultErrorMock.Details).Return("error code 911");

            byte[] homeCommand = { 0x01, 0x02, 0x03 };
            Expect.Call(commandFactoryMock.MoveHome).Return(homeCommand);
            Expect.Call(diagnosticHelperMock.SendCommandToInstrument(homeCommand, 64, 20000u)).Return(null);
            Expect.Call(showerMock.ShowYesNoMessage("X Motor Check", "Is the read head at the home position?")).Return(DialogResult.Yes);

            ReplayAndVerify(delegate
            {
                List<string> feedbackList = new List<string>();
                instance.DiagnosticFeedback += delegate(string feedback) { feedbackList.Add(feedback); };

                Assert.IsFalse(instance.RunDiagnostic());

                Assert.AreEqual(3, feedbackList.Count);
                Assert.AreEqual("Move to home test succeeded", feedbackList[0]);
                // The failure text for the end step uses the move's own label, "Move to end of
                // console test".
                Assert.AreEqual("Move to end of console test failed:  Message[something is on fire] Details[error code 911]", feedbackList[1]);
                Assert.AreEqual("Move to home test succeeded", feedbackList[2]);
            });
        }
    }
}
