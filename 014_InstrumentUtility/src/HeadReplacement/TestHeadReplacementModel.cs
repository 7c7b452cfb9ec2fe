/*
 * Drives the head-replacement model against strict Rhino mocks of the connection, command factory,
 * device I/O, error checker and timer, so each test passes only if the model makes exactly the
 * recorded calls with the recorded arguments. The step tests check a thirteen-move walk from
 * Warning to Complete that clamps at both ends. The calibration tests trace a configure,
 * calibrate, status sequence bracketed by timer Start and Stop, and show that an error flag and an
 * exception both end in the same error event message. Other tests cover reconnecting,
 * disconnecting, the serial-number probe that decides whether the device is disconnected, and
 * timer ticks turned into progress counts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;

namespace InstrumentUtility.HeadReplacement
{
	[TestFixture]
	public class TestHeadReplacementModel : AlraLio.Utility.Rhino.MockTestClass
	{
		/// <summary>
		/// Assigned by the constructor lambda handed to StoreConstructor in SetupImpl rather than
		/// directly there; tests use it only inside ReplayAndVerify.
		/// </summary>
		HeadReplacementModel model;
	    private IThrowableConnectionModel connectionModelMock;
        private ICapricornCommandFactory capricornCommandFactoryMock;
        private ICapricornIO capricornIOMock;
        private IErrorChecker errorCheckerMock;
	    private ATSIICore.ITimer timerMock;
	    /// <summary>
	    /// Stands in for a device reply; the error checker expectations name this exact object, so
	    /// the model must hand the reply from SendAndReceive straight to HasError.
	    /// </summary>
	    private SendResult sendResultMock;
        /// <summary>
        /// Static but recreated unsignalled in every SetupImpl; event handlers set it and tests
        /// wait on it with a timeout to detect that an event was raised.
        /// </summary>
        private static AutoResetEvent WaitOnEvent;
	    /// <summary>
	    /// Captured from the recorded Elapsed subscription so TestOnTimerElapsed can fire the
	    /// timer's Elapsed event by hand.
	    /// </summary>
	    private Rhino.Mocks.Interfaces.IEventRaiser onTimerElapsedEventRaiser;

		protected override void SetupImpl()
		{
		    connectionModelMock = Mocks.CreateMock<IThrowableConnectionModel>();
            capricornCommandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            capricornIOMock = Mocks.CreateMock<ICapricornIO>();
            errorCheckerMock = Mocks.CreateMock<IErrorChecker>();
		    timerMock = Mocks.CreateMock<ATSIICore.ITimer>();
		    sendResultMock = Mocks.CreateMock<SendResult>();
		    WaitOnEvent = new AutoResetEvent(false);
					
            // On a strict mock these assignments are recorded as expectations: the model must set
            // Interval to 1800 and AutoReset to true, and subscribe to Elapsed, or verification
            // fails.
            timerMock.Interval = 1800;
            timerMock.AutoReset = true;
            timerMock.Elapsed += null;
            // Subscribing null records the Elapsed subscription; IgnoreArguments lets the model's
            // real handler match it, and GetEventRaiser returns the handle used to raise Elapsed
            // later.
            onTimerElapsedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            
			// The constructor is passed as a lambda instead of being run here; the timer
			// expectations recorded above are ones the model is expected to satisfy when it is
			// built.
			StoreConstructor(() => model = new HeadReplacementModel(connectionModelMock, capricornCommandFactoryMock, capricornIOMock, errorCheckerMock, timerMock));
		}

	    [Test]
		public void test_constructor()
		{
			ReplayAndVerify(() =>
			{
				// A fresh model starts on Warning with no extra mock calls recorded, so
				// construction may touch only the timer.
				Assert.AreEqual (model.CurrentStep, EHeadReplacementStep.Warning);
			});
		}
		
		[Test]
		public void test_InitializeProcedure()
		{
			ReplayAndVerify (() =>
			{
                model.IncrementStep();
                model.IncrementStep();
                // Two increments put the model on PushInPinsAndRotate, so the reset below has
                // something to undo.
                Assert.AreNotEqual(EHeadReplacementStep.Warning, model.CurrentStep);
                
                model.InitializeProcedure();
                Assert.AreEqual(EHeadReplacementStep.Warning, model.CurrentStep);
            });
		}
        
		[Test]
		public void test_IncrementFlow()
		{
			// No mock calls are recorded for stepping, so any call to a dependency from
			// IncrementStep would fail verification on these strict mocks.
			ReplayAndVerify (() =>
			{
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.UnplugDevice, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PushInPinsAndRotate, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.DisconnectFlexCable, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PullOffOldHead, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PositionNewHead, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.AttachNewHead, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PlugInFlexCable, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.LowerHeadAndVerifySnap, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PlugInDevice, model.CurrentStep);

                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.OpenCalTile, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PositionOnCalCrosshair, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.PerformNewHeadCalibration, model.CurrentStep);
                
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.Complete, model.CurrentStep);
                
                ///>> Completes stop at the last step
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.Complete, model.CurrentStep);
                
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.Complete, model.CurrentStep);
            });
		}
		
		[Test]
		public void test_DecrementFlow()
		{
			ReplayAndVerify (() =>
			{
                // Thirteen increments take the model from Warning to Complete, the last step, as
                // the check below confirms.
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                model.IncrementStep();
                Assert.AreEqual(EHeadReplacementStep.Complete, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PerformNewHeadCalibration, model.CurrentStep);
	            
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PositionOnCalCrosshair, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.OpenCalTile, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PlugInDevice, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.LowerHeadAndVerifySnap, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PlugInFlexCable, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.AttachNewHead, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PositionNewHead, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PullOffOldHead, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.DisconnectFlexCable, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.PushInPinsAndRotate, model.CurrentStep);
                
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.UnplugDevice, model.CurrentStep);

                // The thirteenth decrement undoes the thirteen increments exactly, one enum step
                // at a time, landing back on Warning.
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.Warning, model.CurrentStep);
                
                ///>> Decrements stop at the first step
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.Warning, model.CurrentStep);
                
                model.DecrementStep();
                model.DecrementStep();
                model.DecrementStep();
                Assert.AreEqual(EHeadReplacementStep.Warning, model.CurrentStep);
            });
		}

        [Test]
        public void test_PerformNewHeadCalibrationSuccess()
        {
            // These recorded calls require the model to both start and stop the timer during
            // calibration; the mocks are not put in ordered mode, so only that each happens is
            // checked.
            timerMock.Start();

            var configArray = new byte[0];
            // First exchange: the configure-measurement bytes go out through the overload taking
            // only a byte array, and the reply is checked for an error.
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement)
                .Return(configArray);
                
            Expect.Call(capricornIOMock.SendAndReceive(configArray))
                .Return(sendResultMock);
                
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(false);
            
            
            var newHeadCalibrationArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.PerformNewHeadCalibration)
                .Return(newHeadCalibrationArray);
            
            // The second exchange uses the three-argument overload with exactly 1024 and 300000;
            // different values would not match the expectation.
            Expect.Call(capricornIOMock.SendAndReceive(
                    newHeadCalibrationArray,
                    1024,
                    300000))
                .Return(sendResultMock);
        
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(false);
                
                
            var statusArray = new byte[0];
            // After a clean calibration reply a status command is built from the literal "0100ST"
            // and sent with 1024 and 5000. No HasError call is recorded for its reply, and each
            // recorded HasError matches only once, so the model must not error-check this reply.
            Expect.Call(capricornCommandFactoryMock.CreateGenericCommandBytes("0100ST"))
                .Return(statusArray);
                
            Expect.Call(capricornIOMock.SendAndReceive(statusArray, 1024, 5000))
                .Return(sendResultMock);
            
            timerMock.Stop();
            
            ReplayAndVerify(() =>
            {
                // The handler runs wherever the model raises the event, so the shared
                // AutoResetEvent carries the signal back to the test thread.
                model.NewHeadCalibrationCompletedEvent += () => WaitOnEvent.Set ();

                model.PerformNewHeadCalibration ();
                
                // Fails if NewHeadCalibrationCompletedEvent is not raised within 1000 ms.
                Assert.IsTrue(WaitOnEvent.WaitOne(1000));
            });
        }

        [Test]
        public void test_PerformNewHeadCalibrationSuccessConfigureMeasurementFail()
        {
            timerMock.Start();

            var configArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement)
                .Return(configArray);
                
            Expect.Call(capricornIOMock.SendAndReceive(configArray))
                .Return(sendResultMock);
                
            // An error flag on the configure reply ends the procedure: no calibration command is
            // recorded, so the strict mocks reject any attempt to continue, yet Start and Stop on
            // the timer are still expected.
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(true);

            timerMock.Stop();
            
            string resultMessage = "";
            ReplayAndVerify(delegate()
            {
                model.NewHeadCalibrationErrorEvent += (string errorMsg) =>
                {
                    resultMessage = errorMsg;
                    WaitOnEvent.Set();
                };

                model.PerformNewHeadCalibration ();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(200));
                // The same message is expected for every calibration failure path in these tests,
                // whether the device reports an error or a call throws.
                Assert.AreEqual("Head replacement calibration failed. Please verify that the protective cover is open and the read head reticule lines up with the targeting crosshairs on the calibration plaque assembly and try again.", resultMessage);
            });
        }

        [Test]
        public void test_PerformNewHeadCalibrationSuccessConfigureMeasurementException()
        {
            timerMock.Start();

            var configArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement)
                .Return(configArray);
                
            // The thrown exception must be turned into NewHeadCalibrationErrorEvent with the
            // standard message; the exception text itself is not what the handler receives.
            Expect.Call(capricornIOMock.SendAndReceive(configArray))
                .Throw(new Exception("Kaboom!"));

            timerMock.Stop();
            
            string resultMessage = "";
            ReplayAndVerify(delegate()
            {
                model.NewHeadCalibrationErrorEvent += (string errorMsg) =>
                {
                    resultMessage = errorMsg;
                    WaitOnEvent.Set();
                };

                model.PerformNewHeadCalibration ();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(200));
                Assert.AreEqual("Head replacement calibration failed. Please verify that the protective cover is open and the read head reticule lines up with the targeting crosshairs on the calibration plaque assembly and try again.", resultMessage);
            });
        }
        
        [Test]
        public void test_PerformNewHeadCalibrationFailure()
        {
            timerMock.Start();

            var configArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement)
                .Return(configArray);
                
            Expect.Call(capricornIOMock.SendAndReceive(configArray))
                .Return(sendResultMock);
                
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(false);
            
            
            var newHeadCalibrationArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.PerformNewHeadCalibration)
                .Return(newHeadCalibrationArray);
            
            Expect.Call(capricornIOMock.SendAndReceive(
                    newHeadCalibrationArray,
                    1024,
                    300000))
                .Return(sendResultMock);
        
            // Here configuration succeeds but the calibration reply carries an error, so the
            // procedure stops before the status command, which is not recorded.
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(true);

            timerMock.Stop();
            
            string resultMessage = "";
            ReplayAndVerify(delegate()
            {
                model.NewHeadCalibrationErrorEvent += (string errorMsg) =>
                {
                    resultMessage = errorMsg;
                    WaitOnEvent.Set();
                };

                model.PerformNewHeadCalibration ();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(200));
                Assert.AreEqual("Head replacement calibration failed. Please verify that the protective cover is open and the read head reticule lines up with the targeting crosshairs on the calibration plaque assembly and try again.", resultMessage);
            });
        }
        
        [Test]
        public void test_PerformNewHeadCalibrationException()
        {
            timerMock.Start();

            var configArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.ConfigureMeasurement)
                .Return(configArray);
                
            Expect.Call(capricornIOMock.SendAndReceive(configArray))
                .Return(sendResultMock);
                
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(false);
            
            
            var newHeadCalibrationArray = new byte[0];
            Expect.Call(capricornCommandFactoryMock.PerformNewHeadCalibration)
                .Return(newHeadCalibrationArray);
            
            Expect.Call(capricornIOMock.SendAndReceive(
                    newHeadCalibrationArray,
                    1024,
                    300000))
                .Throw(new Exception("Boom"));

            timerMock.Stop();
            
            string resultMessage = "";
            ReplayAndVerify(delegate()
            {
                model.NewHeadCalibrationErrorEvent += (string errorMsg) =>
                {
                    resultMessage = errorMsg;
                    WaitOnEvent.Set();
                };

                model.PerformNewHeadCalibration ();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(200));
                Assert.AreEqual("Head replacement calibration failed. Please verify that the protective cover is open and the read head reticule lines up with the targeting crosshairs on the calibration plaque assembly and try again.", resultMessage);
            });
        }

        [Test]
        public void test_PerformReconnectDevice()
        {
            // A void call on a mock in record mode records it as expected, so the model must call
            // ConnectAndThrowIfFail once.
            connectionModelMock.ConnectAndThrowIfFail();
            
            ReplayAndVerify(delegate ()
            {
                model.ReconnectDeviceCompletedEvent += () => WaitOnEvent.Set ();
                
                model.PerformReconnectDevice();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(1000));
            });
        }

        [Test]
        public void test_PerformReconnectDeviceFailure()
        {
            connectionModelMock.ConnectAndThrowIfFail();
            // LastCall attaches the throw to the ConnectAndThrowIfFail expectation above; the
            // model must report it by raising ReconnectDeviceFailedEvent.
            LastCall.Throw(new Exception("Boom"));
            
            ReplayAndVerify(delegate ()
            {
                model.ReconnectDeviceFailedEvent += () => WaitOnEvent.Set ();
                
                model.PerformReconnectDevice();
                
                Assert.IsTrue(WaitOnEvent.WaitOne(1000));
            });
        }

        [Test]
        public void test_DisconnectDevice()
        {
            connectionModelMock.Disconnect();
            
            ReplayAndVerify(delegate ()
            {
                model.DisconnectDevice ();
            
                // The pause leaves time for Disconnect to be called before verification, in case
                // the model calls it off the test thread.
                Thread.Sleep(500);
            });
        }

        [Test]
        public void test_DisconnectDeviceFailure()
        {
            connectionModelMock.Disconnect();
            // The exception message is never checked; the test needs only that Disconnect was
            // called and that DisconnectDevice itself does not throw.
            LastCall.Throw(new Exception("I don't matter"));
            
            ReplayAndVerify(delegate ()
            {
                model.DisconnectDevice ();
            
                Thread.Sleep(500);
            });
        }

        [Test]
        public void test_VerifyDeviceDisconnectedSendReceiveHasError()
        {
            var serialCommandBytes = new byte[0];
            // The serial-number command serves as a probe; its exchange uses 1024 and 1000 as the
            // extra arguments.
            Expect.Call(capricornCommandFactoryMock.SerialNumberCommand)
                .Return(serialCommandBytes);
            
            Expect.Call(capricornIOMock.SendAndReceive(
                    serialCommandBytes,
                    1024,
                    1000))
                .Return(sendResultMock);
                
            // An error reply to the probe is read as the device being disconnected, so true is
            // expected.
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(true);
            
            ReplayAndVerify(delegate ()
            {
                Assert.IsTrue(model.VerifyDeviceDisconnected());
            });
        }

        [Test]
        public void test_VerifyDeviceDisconnectedSendReceiveThrows()
        {
            var serialCommandBytes = new byte[0];
            Expect.Call(capricornCommandFactoryMock.SerialNumberCommand)
                .Return(serialCommandBytes);

            // A throw during the probe also counts as disconnected, so no HasError call is
            // recorded for this path.
            Expect.Call(
                capricornIOMock.SendAndReceive(
                    serialCommandBytes,
                    1024,
                    1000))
                .Throw(new Exception("Boom goes the dynamite!"));

            ReplayAndVerify(() => Assert.IsTrue(model.VerifyDeviceDisconnected()));
        }

        [Test]
        public void test_VerifyDeviceDisconnectedNoError()
        {
            var serialCommandBytes = new byte[0];
            Expect.Call(capricornCommandFactoryMock.SerialNumberCommand)
                .Return(serialCommandBytes);
            
            Expect.Call(capricornIOMock.SendAndReceive(
                    serialCommandBytes,
                    1024,
                    1000))
                .Return(sendResultMock);
                
            // A clean probe reply means the device still answers, so VerifyDeviceDisconnected
            // returns false.
            Expect.Call(errorCheckerMock.HasError(sendResultMock))
                .Return(false);
            
            ReplayAndVerify(delegate ()
            {
                Assert.IsFalse(model.VerifyDeviceDisconnected());
            });
        }

        [Test]
        public void TestOnTimerElapsed()
        {
            // Nothing is recorded on the timer for this test, so the Elapsed handler must not call
            // Start, Stop or any other timer member.
            ReplayAndVerify(() =>
            {
                var progressEvents = new List<int>();
                model.IncrementHeadCalibrationProgressEvent += (int progress) => progressEvents.Add(progress);
                // Each raise calls the model's captured Elapsed handler directly with null sender
                // and arguments, so the handler must tolerate nulls.
                onTimerElapsedEventRaiser.Raise(null, null);
                onTimerElapsedEventRaiser.Raise(null, null);
                onTimerElapsedEventRaiser.Raise(null, null);
                onTimerElapsedEventRaiser.Raise(null, null);

                // One progress event per tick, counting up by one from 1 on a fresh model: four
                // ticks give 1, 2, 3, 4.
                Assert.AreEqual(4, progressEvents.Count);
                
                Assert.AreEqual(1, progressEvents[0]);
                Assert.AreEqual(2, progressEvents[1]);
                Assert.AreEqual(3, progressEvents[2]);
                Assert.AreEqual(4, progressEvents[3]);
            });
        }
	}
}
