/*
 * Unit tests for DiagnosticsPresenter that drive it only through strict Rhino Mocks of the model,
 * the view, the save-file dialog and the message shower. SetupImpl records the expectations every
 * test shares: the six test buttons start disabled, and the presenter subscribes to three model
 * events and eight view events, whose raisers are kept in fields. Each test then records the extra
 * calls it expects, and ReplayAndVerify raises one event so that the presenter's handler must make
 * exactly those calls. Because the mocks are strict, a handler that touches anything not recorded
 * fails the test, such as reading ResultData when no path was chosen.
 */
using System;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;
using Is = Rhino.Mocks.Constraints.Is;
using Text = Rhino.Mocks.Constraints.Text;

namespace InstrumentUtility.Diagnostics
{
	[TestFixture]
	public class TestDiagnosticsPresenter : MockTestClass
	{
		/// <summary>
		/// Strict mocks: any call made on them that was not recorded before replay is a failure, so
		/// each test must list every call its handler is allowed to make.
		/// </summary>
		private IDiagnosticsModel modelMock;
		private IDiagnosticsView viewMock;
		private IFileBrowserShower fileShowerMock;
		private IShower showerMock;

		/// <summary>
		/// Each raiser fires the event the presenter subscribed to, so a test can run a handler as
		/// if the model or view had raised that event.
		/// </summary>
		private IEventRaiser connectionStateChangedEventRaiser;
		private IEventRaiser testResultsFeedbackDataEventRaiser;
		private IEventRaiser testCompletedEventRaiser;
		private IEventRaiser systemCheckTriggeredEventRaiser;
		private IEventRaiser xMotorTestTriggeredEventRaiser;
		private IEventRaiser laserTestTriggeredEventRaiser;
		private IEventRaiser opticsTestTriggeredEventRaiser;
		private IEventRaiser ledTestTriggeredEventRaiser;
		private IEventRaiser inputTestTriggeredEventRaiser;
		private IEventRaiser generateReportTriggeredEventRaiser;
		private IEventRaiser clearResultsTriggeredEventRaiser;

		protected override void SetupImpl()
		{
			modelMock = Mocks.CreateMock<IDiagnosticsModel>();
			viewMock = Mocks.CreateMock<IDiagnosticsView>();
			fileShowerMock = Mocks.CreateMock<IFileBrowserShower>();
			showerMock = Mocks.CreateMock<IShower>();

			// Need buttons to be default to off in unit tests
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;


			// Subscribing null while recording stands for the presenter's own subscription.
			// IgnoreArguments accepts whatever handler the presenter passes, and GetEventRaiser
			// returns the object that fires that event later.
			modelMock.ConnectionStateChanged += null;
			connectionStateChangedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			modelMock.TestResultsFeedbackData += null;
			testResultsFeedbackDataEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			modelMock.TestCompleted += null;
			testCompletedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.SystemCheckTriggeredEvent += null;
			systemCheckTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.XMotorTestTriggeredEvent += null;
			xMotorTestTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.LaserTestTriggeredEvent += null;
			laserTestTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.OpticsTestTriggeredEvent += null;
			opticsTestTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.LEDTestTriggeredEvent += null;
			ledTestTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.InputsTestTriggeredEvent += null;
			inputTestTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.GenerateReportTriggeredEvent += null;
			generateReportTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
			viewMock.ClearResultsTriggeredEvent += null;
			clearResultsTriggeredEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			// Construction is deferred to a lambda, so all the expectations above are recorded
			// before the presenter first touches the mocks.
			StoreConstructor(() => new DiagnosticsPresenter(modelMock, viewMock, fileShowerMock,
				showerMock));
		}

		[Test]
		public void TestConstructor()
		{
			// Nothing is raised, so the test passes only if construction makes just the setup
			// calls: six buttons set false and eleven subscriptions.
			ReplayAndVerify(() => { });
		}

		[Test]
		public void TestOnConnectionStateChangedConnected()
		{
			// Connecting enables the six test buttons. GenerateReportEnabled is not recorded, so
			// the handler must leave the report button alone.
			viewMock.SystemCheckEnabled = true;
			viewMock.XMotorTestEnabled = true;
			viewMock.LaserTestEnabled = true;
			viewMock.OpticsTestEnabled = true;
			viewMock.LEDTestEnabled = true;
			viewMock.InputsTestEnabled = true;

			ReplayAndVerify(() => connectionStateChangedEventRaiser.Raise(true));
		}
		[Test]
		public void TestOnConnectionStateChangedNotConnected()
		{
			// A false state disables the same six buttons and again leaves the report button
			// untouched.
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;

			ReplayAndVerify(() => connectionStateChangedEventRaiser.Raise(false));
		}

		[Test]
		public void TestOnFeedbackResultsFromTest()
		{
			// The handler prefixes each feedback line with Environment.NewLine before appending
			// it, so "This is some feedback" arrives as a newline followed by that text.
			viewMock.AppendResultData(Environment.NewLine + "This is some feedback");

			ReplayAndVerify(() => testResultsFeedbackDataEventRaiser.Raise("This is some feedback"));
		}

		[Test]
		public void TestOnTestCompletedEventConnected()
		{
			// On completion the handler reads IsConnected and sets all six test buttons to that
			// value. The report button is enabled whichever value comes back.
			Expect.Call(modelMock.IsConnected).Return(true);

			viewMock.SystemCheckEnabled = true;
			viewMock.XMotorTestEnabled = true;
			viewMock.LaserTestEnabled = true;
			viewMock.OpticsTestEnabled = true;
			viewMock.LEDTestEnabled = true;
			viewMock.InputsTestEnabled = true;
			viewMock.GenerateReportEnabled = true;

			ReplayAndVerify(() => testCompletedEventRaiser.Raise());
		}

		[Test]
		public void TestOnTestCompletedEventNotConnected()
		{
			// With IsConnected false the six buttons stay off, but GenerateReportEnabled is still
			// set true, so the finished results can be saved.
			Expect.Call(modelMock.IsConnected).Return(false);

			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = true;

			ReplayAndVerify(() => testCompletedEventRaiser.Raise());
		}

		[Test]
		public void TestOnSystemCheckTriggeredEvent()
		{
			// Only the system check clears earlier results before it starts. The five single tests
			// below record no ClearResultData, so their output is appended to what is already
			// shown.
			viewMock.ClearResultData();

			// Starting any test disables all seven buttons, the report button included, and the
			// model call then starts the check.
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			modelMock.PerformSystemCheck();

			ReplayAndVerify(() => systemCheckTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnXMotorTestTriggeredEvent()
		{
			// Same disabling as the system check, but without clearing results, followed by
			// PerformXMotorTest.
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			modelMock.PerformXMotorTest();

			ReplayAndVerify(() => xMotorTestTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnLaserTestTriggeredEvent()
		{
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			modelMock.PerformLaserTest();

			ReplayAndVerify(() => laserTestTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnOpticsTestTriggeredEvent()
		{
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			modelMock.PerformOpticsTest();

			ReplayAndVerify(() => opticsTestTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnLEDTestTriggeredEvent()
		{
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			modelMock.PerformLEDTest();

			ReplayAndVerify(() => ledTestTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnInputTestTriggeredEvent()
		{
			viewMock.SystemCheckEnabled = false;
			viewMock.XMotorTestEnabled = false;
			viewMock.LaserTestEnabled = false;
			viewMock.OpticsTestEnabled = false;
			viewMock.LEDTestEnabled = false;
			viewMock.InputsTestEnabled = false;
			viewMock.GenerateReportEnabled = false;

			// The inputs test follows the same pattern; only the model method differs.
			modelMock.PerformInputsTest();

			ReplayAndVerify(() => inputTestTriggeredEventRaiser.Raise());
		}
		[Test]
		public void TestOnClearResultsTriggeredEvent()
		{
			// Clearing results touches only the view: no button or model call is recorded.
			viewMock.ClearResultData();

			ReplayAndVerify(() => clearResultsTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnGenerateReportTriggeredEvent()
		{
			// The constraints replace the ignored null arguments. The first must equal the filter
			// string exactly, and the second, the default file name, must start with
			// "DiagnosticsReport" and end with ".txt".
			Expect.Call(
				fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null))
				.IgnoreArguments()
				.Constraints(Is.Equal("Text files(*.txt)|*.txt)"),
				Text.StartsWith("DiagnosticsReport") && Text.EndsWith(".txt"))
				.Return("Some file path");

			// ResultData is read only after a path is chosen, and it is passed unchanged, together
			// with that path, to SaveReport.
			Expect.Call(viewMock.ResultData).Return("Lots and lots of good data...");

			modelMock.SaveReport("Some file path", "Lots and lots of good data...");

			ReplayAndVerify(() => generateReportTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnGenerateReportTriggeredEventNullPath()
		{
			Expect.Call(
				fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null))
				.IgnoreArguments()
				.Constraints(Is.Equal("Text files(*.txt)|*.txt)"),
				Text.StartsWith("DiagnosticsReport") && Text.EndsWith(".txt"))
				.Return(null);

			// For a null path, no ResultData read and no SaveReport call are recorded, so the
			// handler must stop right after the dialog.
			ReplayAndVerify(() => generateReportTriggeredEventRaiser.Raise());
		}
		[Test]
		public void TestOnGenerateReportTriggeredEventEmptyString()
		{
			Expect.Call(
				fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null))
				.IgnoreArguments()
				.Constraints(Is.Equal("Text files(*.txt)|*.txt)"),
				Text.StartsWith("DiagnosticsReport") && Text.EndsWith(".txt"))
				.Return(string.Empty);

			// An empty path is handled the same way as null: nothing is read and nothing is saved.
			ReplayAndVerify(() => generateReportTriggeredEventRaiser.Raise());
		}

		[Test]
		public void TestOnGenerateReportTriggeredEventExceptionWhileSavingData()
		{
			Expect.Call(
				fileShowerMock.PopupSaveFileDialogWithDefaultFileName(null, null))
				.IgnoreArguments()
				.Constraints(Is.Equal("Text files(*.txt)|*.txt)"),
				Text.StartsWith("DiagnosticsReport") && Text.EndsWith(".txt"))
				.Return("I'm a bad, bad path");

			Expect.Call(viewMock.ResultData).Return("blah blah");
			modelMock.SaveReport("I'm a bad, bad path", "blah blah");
			// SaveReport throws here. The handler must catch the exception and pass its Message,
			// "Kaboom!", to ShowError, and the raise itself must not throw.
			LastCall.Throw(new Exception("Kaboom!"));

			showerMock.ShowError("Kaboom!");

			ReplayAndVerify(() => generateReportTriggeredEventRaiser.Raise());
		}
	}
}
