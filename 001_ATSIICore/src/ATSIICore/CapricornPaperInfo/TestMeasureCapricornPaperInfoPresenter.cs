/*
 * Tests MeasureCapricornPaperInfoPresenter against strict Rhino mocks of the calibration checker,
 * model, station-button enabler, view and shower. SetupImpl records what the constructor must do:
 * subscribe to three model events and two view events, then enable measurement. It also keeps a
 * raiser for each of those events. Each test records the presenter's expected reactions and fires
 * one event through its raiser inside ReplayAndVerify, so a missing or extra call fails the test.
 * Some tests build a second presenter with a trailing false argument to check completion without
 * closing the dialog, and to check shutdown.
 */
using ATSIICore.Calibration;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Utility.Rhino;

namespace ATSIICore.CapricornPaperInfo
{
    [TestFixture]
    public class TestMeasureCapricornPaperInfoPresenter : MockTestClass
    {
        private ICalibrationChecker calibrationCheckerMock;
        private IMeasureCapricornPaperInfoModel modelMock;
        private ISimpleStationButtonPushedEnabler stationButtonEnablerMock;
        private IMeasureCapricornPaperInfoView viewMock;
        private Shower showerMock;
        /// <summary>
        /// Raisers captured while recording the presenter's subscriptions; raising one during
        /// replay invokes the handler the presenter attached to that event on the mock, as if the
        /// view or model had fired it.
        /// </summary>
        private IEventRaiser measurePaperEventRaiser;
        private IEventRaiser measurePaperCompletedEventRaiser;
        private IEventRaiser measurePaperRequestFromModelEventRaiser;
        private IEventRaiser measurePaperErrorEventRaiser;
        private IEventRaiser closeDialogEventRaiser;

        protected override void SetupImpl()
        {
            // CreateMock gives strict mocks, so any call the presenter makes that was not recorded
            // fails the test; this is how the tests prove a call does not happen.
            calibrationCheckerMock = Mocks.CreateMock<ICalibrationChecker>();
            modelMock = Mocks.CreateMock<IMeasureCapricornPaperInfoModel>();
            stationButtonEnablerMock = Mocks.CreateMock<ISimpleStationButtonPushedEnabler>();
            viewMock = Mocks.CreateMock<IMeasureCapricornPaperInfoView>();
            showerMock = Mocks.CreateMock<Shower>();

            // Constructor expectations are recorded before the constructor lambda is stored, so
            // each test only adds what the presenter does after construction.
            ExpectConstructor();

            StoreConstructor(() => new MeasureCapricornPaperInfoPresenter(calibrationCheckerMock, modelMock, stationButtonEnablerMock, viewMock, showerMock));
        }

        private void ExpectConstructor()
        {
            // Adding null with IgnoreArguments records that some handler is subscribed;
            // GetEventRaiser returns the handle used later to fire that event.
            modelMock.MeasurePaperCompletedEvent += null;
            measurePaperCompletedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            modelMock.MeasurePaperErrorEvent += null;
            measurePaperErrorEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            modelMock.MeasureRequestFromModelEvent += null;
            measurePaperRequestFromModelEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.MeasurePaperEvent += null;
            measurePaperEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.CloseDialogEvent += null;
            closeDialogEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            // After wiring the five events, the presenter must enable the view's measure button
            // and turn station-button measurement on.
            viewMock.MeasurePaperEnabled = true;
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(true);
        }

        [Test]
        public void TestConstructor()
        {
            // An empty replay checks only the constructor's expectations.
            ReplayAndVerify(() =>
                                {
                                });
        }

        [Test]
        public void TestMeasurePaperButtonClicked()
        {
            // A measure click first disables the station button. Only because the calibration
            // check returns true does the presenter then disable the view button, show the busy
            // indicator and run the model command.
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(false);
            Expect.Call(calibrationCheckerMock.CheckForCalibration()).Return(true);
            viewMock.MeasurePaperEnabled = false;
            viewMock.ShowBusyIndicator = true;
            modelMock.PerformMeasurePaperCommand();

            ReplayAndVerify(() =>
                                {
                                    measurePaperEventRaiser.Raise();
                                });
        }

        [Test]
        public void TestMeasurePaperButtonClickedPerformedCalibration()
        {
            // When the calibration check returns false, the station button is re-enabled and
            // nothing else follows; the strict model mock would fail if PerformMeasurePaperCommand
            // were called.
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(false);
            Expect.Call(calibrationCheckerMock.CheckForCalibration()).Return(false);
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(true);

            ReplayAndVerify(() =>
            {
                measurePaperEventRaiser.Raise();
            });
        }

        [Test]
        public void TestMeasurePaperFromModelEvent()
        {
            // A request from the model takes the same path as a click on the view.
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(false);
            Expect.Call(calibrationCheckerMock.CheckForCalibration()).Return(true);
            viewMock.MeasurePaperEnabled = false;
            viewMock.ShowBusyIndicator = true;
            modelMock.PerformMeasurePaperCommand();

            ReplayAndVerify(() =>
            {
                measurePaperRequestFromModelEventRaiser.Raise();
            });
        }


        [Test]
        public void TestMeasurementCompleted()
        {
            // On completion with default settings, the presenter resets the view, closes the
            // dialog and detaches all five handlers it attached in the constructor.
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(false);
            viewMock.ShowBusyIndicator = false;
            viewMock.MeasurePaperEnabled = true;
            viewMock.CloseDialog();
            
            modelMock.MeasurePaperCompletedEvent -= null;
            LastCall.IgnoreArguments();
            modelMock.MeasurePaperErrorEvent -= null;
            LastCall.IgnoreArguments();
            modelMock.MeasureRequestFromModelEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.MeasurePaperEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.CloseDialogEvent -= null;
            LastCall.IgnoreArguments();
            

            ReplayAndVerify(() =>
                                {
                                    measurePaperCompletedEventRaiser.Raise();
                                });
        }


        [Test]
        public void TestMeasurementCompletedDontShowUI()
        {
            // The default presenter is closed first so its handlers are removed. ExpectConstructor
            // is then recorded again for the second presenter, which overwrites the raiser fields
            // with that presenter's subscriptions.
            ExpectCloseDialogEvent();
            
            ExpectConstructor();
            // Built with false, the second presenter resets the view and re-enables the station
            // button on completion, but neither closes the dialog nor unsubscribes; the strict
            // view mock would reject CloseDialog.
            viewMock.ShowBusyIndicator = false;
            viewMock.MeasurePaperEnabled = true;
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(true);
            ReplayAndVerify(() =>
            {
                closeDialogEventRaiser.Raise();
                new MeasureCapricornPaperInfoPresenter(calibrationCheckerMock, modelMock, stationButtonEnablerMock, viewMock, showerMock, false);
                measurePaperCompletedEventRaiser.Raise();
            });
        }

        [Test]
        public void TestShutdownPresenter()
        {
            // ShutdownPresenter must have the same effect as the close event, so the close
            // expectations are recorded twice, once per presenter.
            ExpectCloseDialogEvent();

            ExpectConstructor();

            ExpectCloseDialogEvent();

            ReplayAndVerify(() =>
            {
                closeDialogEventRaiser.Raise();
                var measureCP = new MeasureCapricornPaperInfoPresenter(calibrationCheckerMock, modelMock, stationButtonEnablerMock, viewMock, showerMock, false);
                measureCP.ShutdownPresenter();
               
            });
        }

        [Test]
        public void TestMeasurementError()
        {
            // An error event resets the view and shows a popup whose first argument is fixed text
            // and whose second is the string the event carries. It then re-enables the station
            // button.
            viewMock.ShowBusyIndicator = false;
            viewMock.MeasurePaperEnabled = true;
            showerMock.PopupErrorMessageBox("Paper measurement failed.", "Not Again!");
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(true);


            ReplayAndVerify(() =>
                                {
                                    measurePaperErrorEventRaiser.Raise("Not Again!");
                                });
        }

        [Test]
        public void TestOnCloseDialogEvent()
        {
            ExpectCloseDialogEvent();

            ReplayAndVerify(() =>
                                {
                                    closeDialogEventRaiser.Raise();
                                });
        }

        /// <summary>
        /// Closing disables station-button measurement and removes all five handlers, matching any
        /// delegate through IgnoreArguments.
        /// </summary>
        private void ExpectCloseDialogEvent()
        {
            stationButtonEnablerMock.SetEnableStationButtonPushedForMeasurement(false);
            
            modelMock.MeasurePaperCompletedEvent -= null;
            LastCall.IgnoreArguments();
            modelMock.MeasurePaperErrorEvent -= null;
            LastCall.IgnoreArguments();
            modelMock.MeasureRequestFromModelEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.MeasurePaperEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.CloseDialogEvent -= null;
            LastCall.IgnoreArguments();

            
        }

    }

   
}
