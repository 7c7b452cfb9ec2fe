/*
 * Unit tests drive LaserAlignmentPresenter through strict Rhino Mocks of its model, view and error
 * shower. SetupImpl records what every test shares: the presenter subscribing to two model events
 * and nine view events, initializing the procedure and rendering the first step. It also captures
 * a raiser for each subscription. Each test adds the expectations for one reaction and, inside
 * ReplayAndVerify, fires captured raisers to simulate a user action or a model failure. Because
 * CreateMock makes strict mocks, any call the presenter makes that was not recorded fails the
 * test, so each test pins down the presenter's whole response.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Localization;

namespace InstrumentUtility.LaserAlignment
{
    /// <summary>
    /// Mocks, StoreConstructor and ReplayAndVerify come from the MockTestClass base, and SetupImpl
    /// overrides a hook there; none of them is declared in this class.
    /// </summary>
    [TestFixture]
    public class TestLaserAlignmentPresenter : AlraLio.Utility.Rhino.MockTestClass
    {
        /// <summary>
        /// Strict mocks of the presenter's three constructor arguments, reassigned each time
        /// SetupImpl runs.
        /// </summary>
        private ILaserAlignmentModel modelMock;
        private ILaserAlignmentView viewMock;
        private IShower showerMock;
        /// <summary>
        /// Raisers captured while the presenter's event subscriptions are recorded; calling Raise
        /// on one invokes the handler the presenter attached, which is how tests simulate button
        /// presses, scenario choices and model failures.
        /// </summary>
        private Rhino.Mocks.Interfaces.IEventRaiser previousStepEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser nextStepEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser exitProcedureEventRaiser;
        /// <summary>
        /// The two model-side raisers; the other nine fire view events.
        /// </summary>
        private Rhino.Mocks.Interfaces.IEventRaiser failToTurnOnLaserEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser failToTurnOffLaserEventRaiser;
        /// <summary>
        /// One raiser per scenario event; each scenario test below fires exactly one of these six.
        /// </summary>
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioAboveEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioBelowEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioBeginAboveEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioBeginBelowEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioEndAboveEventRaiser;
        private Rhino.Mocks.Interfaces.IEventRaiser laserScenarioEndBelowEventRaiser;

        protected override void SetupImpl()
        {
            // CreateMock yields strict mocks, so unrecorded calls, including unexpected property
            // sets, throw during replay.
            modelMock = Mocks.CreateMock<ILaserAlignmentModel>();
            viewMock = Mocks.CreateMock<ILaserAlignmentView>();
            showerMock = Mocks.CreateMock<IShower>();

            // In record mode, subscribing null records an expected subscription; IgnoreArguments
            // lets the presenter's real handler match it, and GetEventRaiser returns the object
            // that later fires that handler. Each following pair repeats this for one event.
            modelMock.TurnOnLaserFailedEvent += null;
            failToTurnOnLaserEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            modelMock.TurnOffLaserFailedEvent += null;
            failToTurnOffLaserEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.DoNextEvent += null;
            nextStepEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.DoPreviousEvent += null;
            previousStepEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.ExitProcedureEvent += null;
            exitProcedureEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioAboveEvent += null;
            laserScenarioAboveEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioBelowEvent += null;
            laserScenarioBelowEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioBeginningAboveEvent += null;
            laserScenarioBeginAboveEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioBeginningBelowEvent += null;
            laserScenarioBeginBelowEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioEndingAboveEvent += null;
            laserScenarioEndAboveEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaserScenarioEndingBelowEvent += null;
            laserScenarioEndBelowEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();


            // After subscribing, the constructor is expected to initialize the model's procedure
            // and then render the current step.
            modelMock.InitializeProcedure();

            // The model reports AdjustPaperStops here, and for it Previous is expected disabled,
            // Next enabled and visible, and Exit hidden.
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.AdjustPaperStops);
            viewMock.ShowAdjustPaperStopsStep();
            viewMock.EnablePrevious = false;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            // In every rendering these tests record, UpdateControlButtonLayout is the last call
            // after the enable and visibility flags.
            viewMock.UpdateControlButtonLayout();

            // The constructor is handed over as a delegate rather than run here, so none of its
            // calls happen while expectations are still being recorded; the presenter is kept in
            // no field and is reached only through the handlers it subscribed.
            StoreConstructor(
                delegate
                {
                    new LaserAlignmentPresenter(modelMock, viewMock, showerMock);
                });

        }

        [Test]
        public void test_constructor()
        {
            // The action is empty, so only the expectations recorded in SetupImpl (subscriptions,
            // InitializeProcedure and the AdjustPaperStops rendering) have to be met.
            ReplayAndVerify(
                delegate
                {
                });
        }

        [Test]
        public void test_previousStepEvent()
        {
            // Going back calls DecrementStep and then renders whatever CurrentStep reports; the
            // presenter does not work out the step itself.
            modelMock.DecrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.DescribeAdjustmentPoints);
            viewMock.ShowDescribeAdjustmentPointsStep();
            // Unlike the AdjustPaperStops rendering at construction, Previous is expected enabled
            // for DescribeAdjustmentPoints.
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            ReplayAndVerify(
                delegate
                {
                    previousStepEventRaiser.Raise();
                });
        }

        [Test]
        public void test_nextStepEvent_simulateGoThroughAllSteps()
        {
            // Each Next press is expected to call IncrementStep once and read CurrentStep once;
            // the step order comes only from the mock's returns: PlaceSheet, HeadOnFirstPatch,
            // PlaceMagnets, HeadOnLastPatch, RepositionHeadOnFirstPatch, VerifyLaserAlignment,
            // RemoveAllenWrench, DescribeAdjustmentPoints, LaserAdjustmentScenarios.
            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.PlaceSheet);
            viewMock.ShowPlaceSheetStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.HeadOnFirstPatch);
            viewMock.ShowPlaceHeadOnFirstPatchStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.PlaceMagnets);
            viewMock.ShowPlaceMagnetsStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.HeadOnLastPatch);
            viewMock.ShowPlaceHeadOnLastPatchStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.RepositionHeadOnFirstPatch);
            viewMock.ShowRepositionHeadOnFirstPatchStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.VerifyLaserAlignment);
            viewMock.ShowVerifyLaserAlignmentStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            // VerifyLaserAlignment is the only intermediate step here that expects Exit visible
            // alongside an enabled Next.
            viewMock.ExitActionVisible = true;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.RemoveAllenWrench);
            viewMock.ShowRemoveAllenWrenchStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.DescribeAdjustmentPoints);
            viewMock.ShowDescribeAdjustmentPointsStep();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = true;
            viewMock.NextActionVisible = true;
            viewMock.ExitActionVisible = false;
            viewMock.UpdateControlButtonLayout();

            modelMock.IncrementStep();
            // For the scenarios step Next is disabled and hidden and Exit shown; before the layout
            // update the presenter must read the view's selected scenario and show matching
            // instructions, here LaserAbove leading to ShowLaserAboveScenarioInstructions.
            Expect.Call(modelMock.CurrentStep).Return(ELaserAlignmentStep.LaserAdjustmentScenarios);
            viewMock.ShowLaserAdjustmentScenarios();
            viewMock.EnablePrevious = true;
            viewMock.EnableNext = false;
            viewMock.NextActionVisible = false;
            viewMock.ExitActionVisible = true;
            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.LaserAbove);
            viewMock.ShowLaserAboveScenarioInstructions();
            viewMock.UpdateControlButtonLayout();

            ReplayAndVerify(
                delegate
                {
                    // Nine raises use up the nine recorded IncrementStep and CurrentStep
                    // expectations; a tenth raise would make an unexpected call on the strict
                    // model mock.
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                    nextStepEventRaiser.Raise();
                });
        }

        [Test]
        public void test_exitProcedureEvent()
        {
            // Leaving the procedure expects all eleven subscriptions removed, the laser turned off
            // and the procedure closed.
            ExpectDetachListeners();

            modelMock.TurnOffLaser();
            viewMock.CloseLaserAlignmentProcedure();

            ReplayAndVerify(
                delegate
                {
                    exitProcedureEventRaiser.Raise();
                });
        }

        /// <summary>
        /// Records one unsubscription for each of the eleven events subscribed in SetupImpl, with
        /// IgnoreArguments matching whatever handler the presenter removes. A new presenter
        /// subscription needs both a += in SetupImpl and a -= here, or the exit tests fail.
        /// </summary>
        private void ExpectDetachListeners()
        {
            modelMock.TurnOnLaserFailedEvent -= null;
            LastCall.IgnoreArguments();
            modelMock.TurnOffLaserFailedEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.DoNextEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.DoPreviousEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.ExitProcedureEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioAboveEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioBelowEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioBeginningAboveEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioBeginningBelowEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioEndingAboveEvent -= null;
            LastCall.IgnoreArguments();
            viewMock.LaserScenarioEndingBelowEvent -= null;
            LastCall.IgnoreArguments();
        }

        [Test]
        public void test_exitProcedureEvent_laserFailedToTurnOff()
        {
            // Even when turning the laser off fails, the listeners are still expected to be
            // detached.
            ExpectDetachListeners();

            modelMock.TurnOffLaser();
            // TurnOffLaser throws here; the presenter must catch it, because an exception escaping
            // Raise would fail the replay.
            LastCall.Throw(new Exception());

            // The strict mock compares this argument, so any edit to the presenter's message text
            // has to be mirrored here, as with the other error texts below.
            showerMock.ShowError("There was a problem communicating with the device while exiting this procedure.  Please verify your connection and reconnect if necessary before initiating additional maintenance procedures.");

            // The procedure is still expected to close after the error is shown.
            viewMock.CloseLaserAlignmentProcedure();

            ReplayAndVerify(
                delegate
                {
                    exitProcedureEventRaiser.Raise();
                });
        }

        [Test]
        public void test_failToTurnOnLaserEvent()
        {
            // A failed turn-on reported by the model is expected to produce only this error; no
            // step change or view call is recorded.
            showerMock.ShowError("There was a problem turning on the laser.  Most likely you have lost your connection to the device.  If you cannot manually turn on the laser by pressing the small button on the read head, you will be unable to complete this procedure.");

            ReplayAndVerify(
                delegate
                {
                    failToTurnOnLaserEventRaiser.Raise();
                });
        }

        [Test]
        public void test_failToTurnOffLaserEvent()
        {
            // Unlike the exit path, a failed turn-off event expects only the error message, with
            // no unsubscription and no close.
            showerMock.ShowError("There was a problem turning off the laser.  Most likely you have lost your connection to the device.  Please verify your connection and reconnect if necessary before initiating additional maintenance procedures.");

            ReplayAndVerify(
                delegate
                {
                    failToTurnOffLaserEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_Above()
        {
            // Each scenario handler is expected to write its own scenario to the view, read it
            // back once and show the instructions for the value read, so the view's answer picks
            // the instructions.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.LaserAbove;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.LaserAbove);
            viewMock.ShowLaserAboveScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioAboveEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_Below()
        {
            // LaserBelow is expected to map to ShowLaserBelowScenarioInstructions.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.LaserBelow;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.LaserBelow);
            viewMock.ShowLaserBelowScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioBelowEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_BeginAbove()
        {
            // BeginningAbove is expected to map to ShowLaserBeginningAboveScenarioInstructions.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.BeginningAbove;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.BeginningAbove);
            viewMock.ShowLaserBeginningAboveScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioBeginAboveEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_BeginBelow()
        {
            // BeginningBelow is expected to map to ShowLaserBeginningBelowScenarioInstructions.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.BeginningBelow;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.BeginningBelow);
            viewMock.ShowLaserBeginningBelowScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioBeginBelowEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_EndAbove()
        {
            // EndingAbove is expected to map to ShowLaserEndingAboveScenarioInstructions.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.EndingAbove;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.EndingAbove);
            viewMock.ShowLaserEndingAboveScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioEndAboveEventRaiser.Raise();
                });
        }

        [Test]
        public void test_LaserScenarioEvent_EndBelow()
        {
            // EndingBelow is expected to map to ShowLaserEndingBelowScenarioInstructions; no
            // layout update is recorded for any scenario event.
            viewMock.SelectedLaserAdjustmentScenario = ELaserAlignmentScenario.EndingBelow;

            Expect.Call(viewMock.SelectedLaserAdjustmentScenario).Return(ELaserAlignmentScenario.EndingBelow);
            viewMock.ShowLaserEndingBelowScenarioInstructions();

            ReplayAndVerify(
                delegate
                {
                    laserScenarioEndBelowEventRaiser.Raise();
                });
        }
    }
}
