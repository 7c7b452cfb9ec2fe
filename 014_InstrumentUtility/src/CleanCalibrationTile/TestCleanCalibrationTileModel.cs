/*
 * Unit tests for CleanCalibrationTileModel's step sequence: a new model starts at OpenCover,
 * IncrementStep walks OpenCover, Clean, CloseCover and then stays at CloseCover, DecrementStep
 * walks back and stays at OpenCover, and InitializeProcedure returns to OpenCover from any step.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Localization;

namespace InstrumentUtility.CleanCalibrationTile
{
    [TestFixture]
    public class TestCleanCalibrationTileModel
    {
        CleanCalibrationTileModel target;

        /// <summary>
        /// Runs before every test, so each test starts from a fresh model at OpenCover and no step
        /// position carries over between tests.
        /// </summary>
        [SetUp]
        public void Setup()
        {
            target = new CleanCalibrationTileModel();
        }

        [Test]
        public void test_Constructor()
        {
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);
        }

        [Test]
        public void test_InitializeProcedure()
        {
            // Three increments reach CloseCover; the inequality check proves the reset below
            // changes something rather than passing trivially.
            target.IncrementStep();
            target.IncrementStep();
            target.IncrementStep();

            Assert.AreNotEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);

            target.InitializeProcedure();
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);
        }

        [Test]
        public void test_IncrementFlow()
        {
            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.Clean, target.CurrentStep);

            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.CloseCover, target.CurrentStep);

            // Extra increments past CloseCover must leave the step unchanged, checked after one,
            // two and three more calls, so the model never wraps or runs past its last step.
            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.CloseCover, target.CurrentStep);

            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.CloseCover, target.CurrentStep);

            target.IncrementStep();
            target.IncrementStep();
            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.CloseCover, target.CurrentStep);
        }

        [Test]
        public void test_DecrementFlow()
        {
            // Set to last state
            target.IncrementStep();
            target.IncrementStep();
            target.IncrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.CloseCover, target.CurrentStep);

            target.DecrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.Clean, target.CurrentStep);

            target.DecrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);

            // Same saturation at the other end: repeated decrements below OpenCover leave the step
            // at OpenCover.
            target.DecrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);

            target.DecrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);

            target.DecrementStep();
            target.DecrementStep();
            target.DecrementStep();
            Assert.AreEqual(ECleanCalibrationTileStep.OpenCover, target.CurrentStep);
        }

    }

}
