/*
 * Unit tests for LaserDiagnosticTestRunner.RunDiagnostic, which runs a turn-on step and then a
 * turn-off step. Each step takes a command from the command factory and sends it through the
 * helper with the same (byte)0x040 and 2000 arguments. When the helper returns null, the step asks
 * the user a yes/no question through the shower. A step passes only on a null result followed by a
 * Yes answer. DiagnosticFeedback fires once per step, and the result is true only when both steps
 * pass. The tests show that the turn-off step still runs after the turn-on step fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace InstrumentUtility.Diagnostics
{
	[TestFixture]
	public class TestLaserDiagnosticTestRunner : MockTestClass
	{
		private ICapricornCommandFactory commandFactoryMock;
		private DiagnosticTestRunnerHelper helperMock;
		private IShower showerMock;
		/// <summary>
		/// Returned by the helper instead of null to signal an instrument error. Its Message and
		/// Details are copied into the failure text.
		/// </summary>
		private SimpleResultError simpleResultError;

		protected override void SetupImpl()
		{
			commandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
			helperMock = Mocks.CreateMock<DiagnosticTestRunnerHelper>();
			showerMock = Mocks.CreateMock<IShower>();
			simpleResultError = Mocks.CreateMock<SimpleResultError>();
			// The lambda assigns instance so that the tests can reach the runner it creates.
			// Feedback handlers are attached inside each replay block, after creation.
			StoreConstructor(() => instance = new LaserDiagnosticTestRunner(commandFactoryMock, helperMock, showerMock));
		}

		private LaserDiagnosticTestRunner instance;

		[Test]
		public void TestConstructor()
		{
			ReplayAndVerify(() =>
			{});
		}

		[Test]
		public void TestRunDiagnostic()
		{
			// The same bytes serve as both commands. Each helper expectation is tied to the array
			// that the matching factory property returned.
			byte[] turnOnSabeMessage = new byte[]{0x01, 0x02, 0x03};
			Expect.Call(commandFactoryMock.TurnOnLaser).Return(turnOnSabeMessage);
			// A null result from the helper counts as instrument success, and only then is the
			// yes/no prompt below reached.
			Expect.Call(helperMock.SendCommandToInstrument(turnOnSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser on?")).Return(DialogResult.Yes);
			
			byte[] turnOffSabeMessage = new byte[]{0x01, 0x02, 0x03};
			Expect.Call(commandFactoryMock.TurnOffLaser).Return(turnOffSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOffSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser off?")).Return(DialogResult.Yes);
			
			ReplayAndVerify(() =>
			{
				List<string> feedbackList = new List<string>();
				// Collects the feedback strings in the order they are raised, so the asserts check
				// both the count and the order.
				instance.DiagnosticFeedback += ((string feedback) => feedbackList.Add(feedback));
				
				// Both steps succeed, so the result is true with one "succeeded" message per step.
				Assert.IsTrue(instance.RunDiagnostic());
				Assert.AreEqual(2, feedbackList.Count);
				Assert.AreEqual("Turn on laser test succeeded", feedbackList[0]);
				Assert.AreEqual("Turn off laser test succeeded", feedbackList[1]);
			});
		}
		[Test]
		public void TestRunDiagnosticTurnOnLaserFailsUserFeedback()
		{
			byte[] turnOnSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOnLaser).Return(turnOnSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOnSabeMessage, (byte)0x040, 2000)).Return(null);
			// Answering No to the first question fails only the turn-on step. The turn-off step is
			// still sent and confirmed, and RunDiagnostic returns false.
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser on?")).Return(DialogResult.No);

			byte[] turnOffSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOffLaser).Return(turnOffSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOffSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser off?")).Return(DialogResult.Yes);

			ReplayAndVerify(() =>
			{
				List<string> feedbackList = new List<string>();
				instance.DiagnosticFeedback += ((string feedback) => feedbackList.Add(feedback));

				Assert.IsFalse(instance.RunDiagnostic());
				Assert.AreEqual(2, feedbackList.Count);
				// A user rejection is reported as "failed:" followed by two spaces and "User
				// Verification".
				Assert.AreEqual("Turn on laser test failed:  User Verification", feedbackList[0]);
				Assert.AreEqual("Turn off laser test succeeded", feedbackList[1]);
			});
		}
		[Test]
		public void TestRunDiagnosticTurnOnLaserFailsInstrumentError()
		{
			byte[] turnOnSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOnLaser).Return(turnOnSabeMessage);
			// A non-null error result with no "Is the laser on?" prompt recorded: the runner must
			// skip the user question for a step the instrument already failed.
			Expect.Call(helperMock.SendCommandToInstrument(turnOnSabeMessage, (byte)0x040, 2000)).Return(simpleResultError);
			Expect.Call(simpleResultError.Message).Return("crash");
			Expect.Call(simpleResultError.Details).Return("333");
			
			byte[] turnOffSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOffLaser).Return(turnOffSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOffSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser off?")).Return(DialogResult.Yes);
			
			ReplayAndVerify(() =>
			{
				List<string> feedbackList = new List<string>();
				instance.DiagnosticFeedback += ((string feedback) => feedbackList.Add(feedback));
				
				Assert.IsFalse(instance.RunDiagnostic());
				Assert.AreEqual(2, feedbackList.Count);
				// The failure text is "Turn on laser test failed:  Message[" + Message + "]
				// Details[" + Details + "]", so "crash" and "333" give the string checked here.
				Assert.AreEqual("Turn on laser test failed:  Message[crash] Details[333]", feedbackList[0]);
				Assert.AreEqual("Turn off laser test succeeded", feedbackList[1]);
			});
		}
		[Test]
		public void TestRunDiagnosticTurnOffFailsUser()
		{
			byte[] turnOnSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOnLaser).Return(turnOnSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOnSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser on?")).Return(DialogResult.Yes);
			
			byte[] turnOffSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOffLaser).Return(turnOffSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOffSabeMessage, (byte)0x040, 2000)).Return(null);
			// Rejecting the turn-off question fails the run even though the turn-on step passed.
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser off?")).Return(DialogResult.No);
			
			ReplayAndVerify(() =>
			{
				List<string> feedbackList = new List<string>();
				instance.DiagnosticFeedback += ((string feedback) => feedbackList.Add(feedback));
				
				Assert.IsFalse(instance.RunDiagnostic());
				Assert.AreEqual(2, feedbackList.Count);
				Assert.AreEqual("Turn on laser test succeeded", feedbackList[0]);
				Assert.AreEqual("Turn off laser test failed:  User Verification", feedbackList[1]);
			});
		}
		[Test]
		public void TestRunDiagnosticTurnOffFailsInstrumentError()
		{
			byte[] turnOnSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOnLaser).Return(turnOnSabeMessage);
			Expect.Call(helperMock.SendCommandToInstrument(turnOnSabeMessage, (byte)0x040, 2000)).Return(null);
			Expect.Call(showerMock.ShowYesNoMessage("Laser Check", "Is the laser on?")).Return(DialogResult.Yes);
			
			byte[] turnOffSabeMessage = new byte[] { 0x01, 0x02, 0x03 };
			Expect.Call(commandFactoryMock.TurnOffLaser).Return(turnOffSabeMessage);
			// An instrument error on the last step: no "Is the laser off?" prompt is recorded, and
			// "zeeee" with "711" yields the turn-off failure text asserted below.
			Expect.Call(helperMock.SendCommandToInstrument(turnOffSabeMessage, (byte)0x040, 2000)).Return(simpleResultError);
			Expect.Call(simpleResultError.Message).Return("zeeee");
			Expect.Call(simpleResultError.Details).Return("711");
			
			ReplayAndVerify(() =>
			{
				List<string> feedbackList = new List<string>();
				instance.DiagnosticFeedback += ((string feedback) => feedbackList.Add(feedback));
				
				Assert.IsFalse(instance.RunDiagnostic());
				Assert.AreEqual(2, feedbackList.Count);
				Assert.AreEqual("Turn on laser test succeeded", feedbackList[0]);
				Assert.AreEqual("Turn off laser test failed:  Message[zeeee] Details[711]", feedbackList[1]);
			});
		}
	}
}
