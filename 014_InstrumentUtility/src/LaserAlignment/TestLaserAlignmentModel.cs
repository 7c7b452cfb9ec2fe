/*
 * Drives LaserAlignmentModel through its ten-step alignment procedure, with strict Rhino Mocks
 * standing in for the command factory, the instrument I/O and the error checker. SetupImpl creates
 * the mocks and passes the construction of the target, with its four event subscriptions, to
 * StoreConstructor as a delegate. Each test first records the device traffic it allows through
 * Expect_TurnOnLaser and Expect_TurnOffLaser, then moves through steps inside ReplayAndVerify. The
 * event handlers bump four counters, and AssertNumberTimeEventOccurs checks them together after
 * each move, so every check pins both the current step and exactly which laser events have fired
 * so far.
 */
using System;
using InstrumentUtility.LaserAlignment;
using AlraLio.Utility.Rhino;
using NUnit.Framework;
using Rhino.Mocks;
using ATSIICore.Measurement.Capricorn;

namespace InstrumentUtility.LaserAlignment
{
    [TestFixture]
    public class TestLaserAlignmentModel : MockTestClass
    {
        /// <summary>
        /// Rebuilt for every test by the delegate stored in SetupImpl, already wired to the four
        /// counting handlers.
        /// </summary>
        private LaserAlignmentModel target;
        private ICapricornCommandFactory capricornCommandFactoryMock;
        private ICapricornIO capricornIOMock;
        /// <summary>
        /// One counter per model event; all four are zeroed in SetupImpl so counts never carry over
        /// between tests.
        /// </summary>
        private int numTimesLaserTurnedOn;
        private int numTimesLaserTurnedOff;
        private int numTimesLaserTurnOnFail;
        private int numTimesLaserTurnOffFail;
        /// <summary>
        /// Decides whether each SendResult counts as an error and, on error, supplies the
        /// SimpleResultError whose Message the model reads.
        /// </summary>
        private IErrorChecker errorCheckerMock;
        /// <summary>
        /// The one result object returned by every SendAndReceive, so all HasError expectations
        /// take the same argument and are told apart only by the order in which they are recorded
        /// and used.
        /// </summary>
        private SendResult sendResultMock;
        private SimpleResultError simpleResultErrorMock;

        protected override void SetupImpl()
        {
            // Counters are reset before the mocks and the target exist, so every test starts with
            // no events counted.
            numTimesLaserTurnedOn = 0;
            numTimesLaserTurnedOff = 0;
            numTimesLaserTurnOnFail = 0;
            numTimesLaserTurnOffFail = 0;
            
            // CreateMock gives strict mocks: any call not recorded as an expectation fails the
            // test, which is how these tests prove the model sends no extra commands.
            capricornCommandFactoryMock = Mocks.CreateMock<ICapricornCommandFactory>();
            capricornIOMock = Mocks.CreateMock<ICapricornIO>();
            errorCheckerMock = Mocks.CreateMock<IErrorChecker>();
            sendResultMock = Mocks.CreateMock<SendResult>();
            simpleResultErrorMock = Mocks.CreateMock<SimpleResultError>();
            
            // The target is not built here; the construction is handed over as a delegate, and the
            // subscriptions are attached to whatever instance that delegate creates.
            StoreConstructor(
                delegate {
                             target = new LaserAlignmentModel(capricornCommandFactoryMock, capricornIOMock, errorCheckerMock);
                             // All four events are subscribed before any step runs, so even the
                             // first IncrementStep is counted.
                             target.TurnOnLaserCompletedEvent += OnLaserTurnedOnEvent;
                             target.TurnOffLaserCompletedEvent += OnLaserTurnedOffEvent;
                             target.TurnOnLaserFailedEvent += OnLaserTurnedOnFailEvent;
                             target.TurnOffLaserFailedEvent += OnLaserTurnedOffFailEvent;                             
                         }
                );
        }

        [Test]
        public void test_constructor()
        {            
            ReplayAndVerify(
                delegate {                   
                             // A new model starts at AdjustPaperStops without touching the device,
                             // since no expectations are recorded for this test.
                             Assert.AreEqual(target.CurrentStep, ELaserAlignmentStep.AdjustPaperStops);
                         }
                );
        }

        [Test]
        public void test_InitializeProcedure()
        {
            ReplayAndVerify(
                delegate {
                             // Two increments only reach HeadOnFirstPatch, short of the step that
                             // switches the laser on, so no device expectations are needed.
                             target.IncrementStep();
                             target.IncrementStep();
                             Assert.AreNotEqual(ELaserAlignmentStep.AdjustPaperStops, target.CurrentStep);
                             // InitializeProcedure must put the procedure back to AdjustPaperStops
                             // from a later step.
                             target.InitializeProcedure();
                             Assert.AreEqual(ELaserAlignmentStep.AdjustPaperStops, target.CurrentStep);
                         }
                );

        }
        
        [Test]
        public void test_IncrementFlow()
        {           
            // Only one turn-on sequence is recorded, because the forward walk crosses into
            // VerifyLaserAlignment exactly once and nothing else may reach the device.
            Expect_TurnOnLaser(false, false);
            
            ReplayAndVerify(
                delegate {
                             // Forward order is AdjustPaperStops, PlaceSheet, HeadOnFirstPatch,
                             // PlaceMagnets, HeadOnLastPatch, RepositionHeadOnFirstPatch,
                             // VerifyLaserAlignment, RemoveAllenWrench, DescribeAdjustmentPoints,
                             // LaserAdjustmentScenarios; each call moves one place.
                             target.IncrementStep();
                             Assert.AreEqual( ELaserAlignmentStep.PlaceSheet, target.CurrentStep );
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                         
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                            
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceMagnets, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                         
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnLastPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                         
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                         
                             // Moving from RepositionHeadOnFirstPatch to VerifyLaserAlignment is
                             // the one transition that switches the laser on, so
                             // TurnOnLaserCompletedEvent has now fired once.
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             // Later steps leave the laser as it is, so the turn-on count stays at
                             // one.
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RemoveAllenWrench, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.DescribeAdjustmentPoints, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.LaserAdjustmentScenarios, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             // IncrementStep at the last step does nothing: three extra calls keep
                             // LaserAdjustmentScenarios and send nothing to the device.
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.LaserAdjustmentScenarios, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         }
                );            
        }

        [Test]
        public void test_DecrementFlow()
        {
            // Both sequences are recorded because the forward walk turns the laser on once and the
            // walk back turns it off once.
            Expect_TurnOnLaser(false, false);
            Expect_TurnOffLaser(false, false);
            ReplayAndVerify(
                delegate {
                             // Nine increments from AdjustPaperStops reach
                             // LaserAdjustmentScenarios, the tenth and last step.
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.LaserAdjustmentScenarios, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.DescribeAdjustmentPoints, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RemoveAllenWrench, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                         
                             // Stepping back from VerifyLaserAlignment to
                             // RepositionHeadOnFirstPatch is the transition that switches the
                             // laser off, raising TurnOffLaserCompletedEvent once; the three
                             // earlier decrements left the laser on.
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnLastPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceMagnets, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceSheet, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.AdjustPaperStops, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         
                             // DecrementStep at AdjustPaperStops stays put and sends nothing, like
                             // the limit at the last step.
                             target.DecrementStep();
                             target.DecrementStep();
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.AdjustPaperStops, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 1, 0, 0);
                         }
                );

        }

        [Test]
        public void test_turnOnLaserDuringStepAdjustment_errorDisablingShutoff()
        {
            // HasError is true for the disable-auto-shutoff reply, so the helper records no
            // TurnOnLaser command, and the strict mock fails the test if the model sends it
            // anyway.
            Expect_TurnOnLaser(true, false);
            
            // On error the model is expected to fetch the SimpleResultError and read its Message;
            // the text itself is not checked in this test.
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Boom!");	
            
            ReplayAndVerify(
                delegate {
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceSheet, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);

                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                            
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceMagnets, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnLastPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             // The step still advances to VerifyLaserAlignment although the laser
                             // did not come on, and TurnOnLaserFailedEvent fires instead of the
                             // completed event. No exception may escape IncrementStep, or this
                             // assertion would never run.
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 1, 0);
                         }
                );
        }
        
        [Test]
        public void test_turnOnLaserDuringStepAdjustment_errorTurnOnLaser()
        {
            // Here the shutoff command succeeds and the TurnOnLaser reply itself is flagged as an
            // error, so both commands go out; the model must still report one failed event and no
            // completed one.
            Expect_TurnOnLaser(false, true);
            
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Boom!");	
            
            ReplayAndVerify(
                delegate {
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceSheet, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);

                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                            
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.PlaceMagnets, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.HeadOnLastPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 0, 0);
                             
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(0, 0, 1, 0);
                         }
                );
        }
 
        [Test]
        public void test_turnOffLaserDuringStepAdjustment_errorAutoLaserShutoff()
        {
            // The turn-on succeeds on the way forward; on the way back the enable-auto-shutoff
            // reply fails, so no TurnOffLaser command is recorded.
            Expect_TurnOnLaser(false, false);
            Expect_TurnOffLaser(true, false);
            
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Crash!");
            
            ReplayAndVerify(
                delegate {
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.LaserAdjustmentScenarios, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.DescribeAdjustmentPoints, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RemoveAllenWrench, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                             
                             // The counts become one turn-on and one turn-off failure. The step
                             // still moves back to RepositionHeadOnFirstPatch, and the earlier
                             // turn-on count is unaffected.
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 1);
                         }
                );
        }
        
        [Test]
        public void test_turnOffLaserDuringStepAdjustment_errorLaserOff()
        {
            Expect_TurnOnLaser(false, false);
            // The shutoff reply succeeds and the TurnOffLaser reply fails, yet the outcome must
            // match the previous test: TurnOffLaserFailedEvent once, and the step moved back.
            Expect_TurnOffLaser(false, true);
           
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Crash!");
            
            ReplayAndVerify(
                delegate {
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             target.IncrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.LaserAdjustmentScenarios, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.DescribeAdjustmentPoints, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RemoveAllenWrench, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);

                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.VerifyLaserAlignment, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 0);
                             
                             target.DecrementStep();
                             Assert.AreEqual(ELaserAlignmentStep.RepositionHeadOnFirstPatch, target.CurrentStep);
                             AssertNumberTimeEventOccurs(1, 0, 0, 1);
                         }
                );
        }

        [Test]
        public void test_turnOffLaser()
        {
            Expect_TurnOffLaser(false, false);
            
            ReplayAndVerify(
                delegate {
                             // Calling TurnOffLaser directly, outside the step flow, sends the
                             // enable-auto-shutoff and turn-off commands and raises
                             // TurnOffLaserCompletedEvent once.
                             target.TurnOffLaser();
                             AssertNumberTimeEventOccurs(0, 1, 0, 0);
                         }
                );
        }
        
        [Test]
        public void test_turnOffLaser_failureAutoShutoff()
        {
            // The enable-auto-shutoff reply fails, so only three calls are recorded and no
            // turn-off command may be sent.
            Expect_TurnOffLaser(true, false);
            //error for auto laser shutoff fails
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Houston, we have a problem");
            
            
            ReplayAndVerify(
                delegate {
                             try
                             {
                                 // Unlike the step flow, a direct TurnOffLaser lets the failure
                                 // escape as an exception carrying the error checker's Message.
                                 // The failed event has already fired by the time the catch runs.
                                 target.TurnOffLaser();
                                 // Assert.Fail's own exception is also an Exception and lands in
                                 // the catch, where the message comparison then fails the test.
                                 Assert.Fail("should have thrown an exeption");
                             }
                             catch (Exception exception)
                             {
                                 Assert.AreEqual("Houston, we have a problem", exception.Message);
                                 AssertNumberTimeEventOccurs(0, 0, 0, 1);        
                             }
                         }
                );
        }
        
        [Test]
        public void test_turnOffLaser_failureLaserOff()
        {
            // Failure of the TurnOffLaser reply itself, after a successful shutoff command, must
            // surface the same way: the same message in the exception and one failed event.
            Expect_TurnOffLaser(false, true);

            //error for failure to turn laser off
            Expect.Call(errorCheckerMock.GetError(sendResultMock)).Return(simpleResultErrorMock);
            Expect.Call(simpleResultErrorMock.Message).Return("Houston, we have a problem");


            ReplayAndVerify(
                delegate
                {
                    try
                    {
                        target.TurnOffLaser();
                        Assert.Fail("should have thrown an exeption");
                    }
                    catch (Exception exception)
                    {
                        Assert.AreEqual("Houston, we have a problem", exception.Message);
                        AssertNumberTimeEventOccurs(0, 0, 0, 1);
                    }
                }
                );
        }
        
        /// <summary>
        /// Records the turn-off traffic. The EnableAutoLaserShutoff bytes from the factory are sent
        /// and checked, and the TurnOffLaser bytes are sent and checked only when that first reply
        /// is not an error. For example, (true, false) records three calls and no turn-off command,
        /// while (false, true) records six calls whose last HasError reports failure.
        /// </summary>
        private void Expect_TurnOffLaser(bool hasErrorLaserShutOff, bool hasErrorLaserOff)
        {            
            // The factory mock hands back this array, and SendAndReceive is then expected to
            // receive it.
            byte[] expectCommand = new byte[0];
            Expect.Call(capricornCommandFactoryMock.EnableAutoLaserShutoff).Return(expectCommand);
            Expect.Call(capricornIOMock.SendAndReceive(expectCommand)).Return(sendResultMock);
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(hasErrorLaserShutOff);
            
            // Leaving the second command out when the first fails means the strict mocks reject a
            // turn-off command if the model sends one after a failed shutoff command.
            if (!hasErrorLaserShutOff)
            {
                byte[] expectCommand2 = new byte[0];
                Expect.Call(capricornCommandFactoryMock.TurnOffLaser).Return(expectCommand2);
                Expect.Call(capricornIOMock.SendAndReceive(expectCommand2)).Return(sendResultMock);
                Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(hasErrorLaserOff);
            }
        }
        
        /// <summary>
        /// Same pattern for switching on: DisableAutoLaserShutoff comes first, and the TurnOnLaser
        /// command is recorded only when that reply has no error. The second flag matters only when
        /// the first is false.
        /// </summary>
        private void Expect_TurnOnLaser(bool hasErrorLaserShutOff, bool hasErrorTurnOnLaser)
        {            
            byte[] expectCommand = new byte[0];
            Expect.Call(capricornCommandFactoryMock.DisableAutoLaserShutoff).Return(expectCommand);
            Expect.Call(capricornIOMock.SendAndReceive(expectCommand)).Return(sendResultMock);
            
            Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(hasErrorLaserShutOff);
            
            if (!hasErrorLaserShutOff)
            {
                byte[] expectCommand2 = new byte[0];
                Expect.Call(capricornCommandFactoryMock.TurnOnLaser).Return(expectCommand2);
                Expect.Call(capricornIOMock.SendAndReceive(expectCommand2)).Return(sendResultMock);            
                Expect.Call(errorCheckerMock.HasError(sendResultMock)).Return(hasErrorTurnOnLaser);              
            
            }
        }
        
        /// <summary>
        /// Checks all four counters at once, so each check in the flow tests pins the complete
        /// event history, not just the event expected at that step.
        /// </summary>
        private void AssertNumberTimeEventOccurs(int turnOn, int turnOff, 
                                                 int turnOnFail, int turnOffFail)
        {
            Assert.AreEqual(turnOn, numTimesLaserTurnedOn);
            Assert.AreEqual(turnOff, numTimesLaserTurnedOff);
            Assert.AreEqual(turnOnFail, numTimesLaserTurnOnFail);
            Assert.AreEqual(turnOffFail, numTimesLaserTurnOffFail);
        }
        
        /// <summary>
        /// The handlers match the model's parameterless events and only count calls.
        /// </summary>
        private void OnLaserTurnedOffEvent()
        {
            numTimesLaserTurnedOff++;
        }

        private void OnLaserTurnedOnEvent()
        {
            numTimesLaserTurnedOn++;
        }

        private void OnLaserTurnedOffFailEvent()
        {
            numTimesLaserTurnOffFail++;
        }

        private void OnLaserTurnedOnFailEvent()
        {
            numTimesLaserTurnOnFail++;
        }
    }

}
