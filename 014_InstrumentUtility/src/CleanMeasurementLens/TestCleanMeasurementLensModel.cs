/*
 * Checks the step sequencing of the lens-cleaning model. It starts at Warning, and IncrementStep
 * walks Warning, LiftReadHead, BlowAir, LowerReadHead while DecrementStep walks back. Both clamp
 * at the ends instead of wrapping or throwing, and InitializeProcedure returns to Warning from any
 * step. Each test gets a fresh model from Setup, so no test depends on the step another left
 * behind.
 */
using NUnit.Framework;

namespace InstrumentUtility.CleanMeasurementLens
{
    [TestFixture()]
    public class TestCleanMeasurementLensModel
    {
        /// <summary>
        /// Shared by all tests but replaced in Setup before each one, so the step a test leaves
        /// behind never leaks into the next.
        /// </summary>
        CleanMeasurementLensModel target;
        
        [SetUp()]
        public void Setup()
        {
            target = new CleanMeasurementLensModel();
        }

        [Test()]
        public void test_Constructor()
        {
            // verify we're on the warning step
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
        }

        [Test()]
        public void test_InitializeProcedure()
        {
            // change the step
            target.IncrementStep();
            target.IncrementStep ();
            target.IncrementStep ();
            // Three increments land on LowerReadHead; the check only needs the model to be off
            // Warning so the reset below is meaningful.
            Assert.AreNotEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
            
            // verify back to beginning
            target.InitializeProcedure();
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
        }

        [Test()]
        public void test_IncrementFlow()
        {
            // Verify normal flow
            target.IncrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.LiftReadHead, target.CurrentStep);

            target.IncrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.BlowAir, target.CurrentStep);

            target.IncrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.LowerReadHead, target.CurrentStep);
            
            // Verify final step doesn't go any farther
            target.IncrementStep();
            // Calls past LowerReadHead leave the step unchanged rather than wrapping to Warning,
            // so the number of extra calls never matters.
            Assert.AreEqual(ECleanMeasurementLensStep.LowerReadHead, target.CurrentStep);
            
            target.IncrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.LowerReadHead, target.CurrentStep);
            
            target.IncrementStep();
            target.IncrementStep();
            target.IncrementStep();
            
            Assert.AreEqual(ECleanMeasurementLensStep.LowerReadHead, target.CurrentStep);
        }

        [Test()]
        public void test_DecrementFlow()
        {
            // start at the end
            target.IncrementStep();
            target.IncrementStep();
            target.IncrementStep();
            // Three increments from Warning reach the last of the four steps, giving the full
            // range to walk back through.
            Assert.AreEqual(ECleanMeasurementLensStep.LowerReadHead, target.CurrentStep);

            // Verify normal flow
            target.DecrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.BlowAir, target.CurrentStep);

            target.DecrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.LiftReadHead, target.CurrentStep);

            target.DecrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
            
            // Verify first step doesn't go any farther
            target.DecrementStep();
            // Decrementing from Warning stays on Warning, the mirror of the clamp checked in
            // test_IncrementFlow.
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
            
            target.DecrementStep();
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
            
            target.DecrementStep();
            target.DecrementStep();
            target.DecrementStep();
            
            Assert.AreEqual(ECleanMeasurementLensStep.Warning, target.CurrentStep);
        }

    }
}
