using System.Collections.Generic;
using System.Text;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;

namespace InstrumentUtility.Diagnostics
{
    /// <summary>
    /// Runs the system check against an instrument that answers every query, and checks how the
    /// self-test reply is reported.
    /// </summary>
    [TestFixture]
    public class TestSystemStatusDiagnosticTestRunner
    {
        /// <summary>
        /// Answers each command by its name; queries without a set reply get "1".
        /// </summary>
        private class FakeCapricornIO : ICapricornIO
        {
            public readonly Dictionary<string, SendResult> Replies = new Dictionary<string, SendResult>();

            public void SendAsync(byte[] buffer)
            {
            }

            public SendResult SendAndReceive(byte[] buffer)
            {
                return SendAndReceive(buffer, 1024, 2000);
            }

            public SendResult SendAndReceive(byte[] buffer, int responseSize, uint timeout)
            {
                string name = Encoding.ASCII.GetString(buffer).TrimEnd('\0');
                SendResult reply;
                return Replies.TryGetValue(name, out reply) ? reply : new SendResult(true, 0, "1");
            }
        }

        private FakeCapricornIO io;
        private SystemStatusDiagnosticTestRunner instance;
        private List<string> feedback;

        [SetUp]
        public void SetUp()
        {
            io = new FakeCapricornIO();
            io.Replies["GetNetworkConfiguration"] = new SendResult(true, 0, new byte[44]);
            SimpleResultErrorChecker errorChecker = new SimpleResultErrorChecker();
            instance = new SystemStatusDiagnosticTestRunner(new CapricornCommandFactory(), io, errorChecker, new DiagnosticTestRunnerHelper(io, errorChecker));
            feedback = new List<string>();
            instance.DiagnosticFeedback += delegate(string line) { feedback.Add(line); };
        }

        [Test]
        public void TestSelfTestFlagsReported()
        {
            io.Replies["ST"] = new SendResult(true, 0, "10000203");

            Assert.IsFalse(instance.RunDiagnostic());
            int start = feedback.IndexOf("\tInstrument self test returned result of 10000203");
            Assert.AreEqual(new string[] { "\tHead 3.3V supply failure", "\tADC failure", "\tMotor failure",
                                           "\tLamp has been replaced!  Need to run Lamp Replacement procedure", "Instrument self test failed" },
                            feedback.GetRange(start + 1, feedback.Count - start - 1).ToArray());
        }

        [Test]
        public void TestFailedQueryFailsCheckButLaterStepsRun()
        {
            io.Replies["ST"] = new SendResult(true, 0, "0");
            Assert.IsTrue(instance.RunDiagnostic());
            io.Replies["SN"] = new SendResult(true, 7, "");

            Assert.IsFalse(instance.RunDiagnostic());
            Assert.IsTrue(feedback.Exists(delegate(string line) { return line.StartsWith("Failed to get station serial number:  Message["); }));
            Assert.AreEqual("Instrument self test succeeded", feedback[feedback.Count - 1]);
        }
    }
}
