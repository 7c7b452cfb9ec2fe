/*
 * NUnit tests with Rhino Mocks for NeedToCalibrateDialogShower.PopUpCalibrationDialog, which turns
 * a last-calibration time and a snooze count into an ECalibrationAction. Each test records exactly
 * one expected message-box call on a mocked ShowerWaitDialog, with the full text and title and a
 * scripted return value. It then runs the target inside ReplayAndVerify and checks the action that
 * comes back. Together the tests cover two paths: a yes/no choice while snoozes are low, and a
 * forced OK/Close notice when snoozes are high or forcing is configured.
 */
using System;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSIICore.Calibration
{
    [TestFixture]
    public class TestNeedToCalibrateDialogShower : MockTestClass
    {
        /// <summary>
        /// Rebuilt in SetupImpl for every test with forcing off; the forcing test replaces it with
        /// its own instance.
        /// </summary>
        private NeedToCalibrateDialogShower m_target;
        private ShowerWaitDialog m_shower;

        protected override void SetupImpl()
        {
            // A strict mock, so any dialog call other than the one recorded fails the test.
            m_shower = Mocks.CreateMock<ShowerWaitDialog>();
            m_target = new NeedToCalibrateDialogShower(m_shower, false);
        }

        [Test]
        public void givesTheUserAChoiceOfCalibratingAndTheUserDeniesIt()
        {
            DateTime lastCalDate = new DateTime(2010, 6, 1, 8, 30, 22);
			// Repeat.Once makes the test fail if the prompt is shown twice or not at all; a "No"
			// answer must map to SCAN, not CANCEL.
			Expect.Call(m_shower.PopupYesNoMessageBox("You need to calibrate your instrument to ensure accurate results. The last calibration was done at: 6/1/2010 8:30:22 AM. Do you want to calibrate your instrument now?", "Calibrate Instrument")).Return(false).Repeat.Once();

            ReplayAndVerify(() =>
                                {
                                    const int numberOfTimesUserHasChosenToSnooze = 0;
                                    ECalibrationAction action = m_target.PopUpCalibrationDialog(lastCalDate, numberOfTimesUserHasChosenToSnooze);
                                    Assert.AreEqual(ECalibrationAction.SCAN, action);
                                });
        }

        [Test]
        public void givesTheUserAChoiceOfCalibratingAndTheUserChoosesToCalibrate()
        {
            DateTime lastCalDate = new DateTime(2010, 6, 1, 8, 30, 22);
			Expect.Call(m_shower.PopupYesNoMessageBox("You need to calibrate your instrument to ensure accurate results. The last calibration was done at: 6/1/2010 8:30:22 AM. Do you want to calibrate your instrument now?", "Calibrate Instrument")).Return(true).Repeat.Once();

            ReplayAndVerify(() =>
                                {
                                    // A count of 1 still gets the yes/no prompt, so the forced
                                    // path starts above 1.
                                    const int numberOfTimesUserHasChosenToSnooze = 1;
                                    ECalibrationAction action = m_target.PopUpCalibrationDialog(lastCalDate, numberOfTimesUserHasChosenToSnooze);
                                    Assert.AreEqual(ECalibrationAction.CALIBRATE, action);
                                });
        }

        [Test]
        public void noChoiceWhenSnoozeCountGetsTooHigh()
        {
            DateTime lastCalDate = new DateTime(2010, 6, 1, 8, 30, 22);
			// At 3 snoozes the text drops the question and the call switches to
			// PopupOkCloseMessageBoxWithTitle, so these tests place the cut-off above 1 and at
			// most 3.
			Expect.Call(m_shower.PopupOkCloseMessageBoxWithTitle("You need to calibrate your instrument to ensure accurate results. The last calibration was done at: 6/1/2010 8:30:22 AM. You must calibrate in order to take the next measurement.", "Calibrate Instrument")).Return(true).Repeat.Once();

            ReplayAndVerify(() =>
                                {
                                    const int numberOfTimesUserHasChosenToSnooze = 3;
                                    ECalibrationAction action = m_target.PopUpCalibrationDialog(lastCalDate, numberOfTimesUserHasChosenToSnooze);
                                    Assert.AreEqual(ECalibrationAction.CALIBRATE, action);
                                });
        }

        [Test]
        public void noChoiceWhenSnoozeCountGetsTooHighAndTheUserClosesTheDialogNotClickingOK()
        {
            DateTime lastCalDate = new DateTime(2010, 6, 1, 8, 30, 22);
			// Closing the forced notice returns false, which must give CANCEL rather than SCAN.
			Expect.Call(m_shower.PopupOkCloseMessageBoxWithTitle("You need to calibrate your instrument to ensure accurate results. The last calibration was done at: 6/1/2010 8:30:22 AM. You must calibrate in order to take the next measurement.", "Calibrate Instrument")).Return(false).Repeat.Once();

            ReplayAndVerify(() =>
                                {
                                    const int numberOfTimesUserHasChosenToSnooze = 3;
                                    ECalibrationAction action = m_target.PopUpCalibrationDialog(lastCalDate, numberOfTimesUserHasChosenToSnooze);
                                    Assert.AreEqual(ECalibrationAction.CANCEL, action);
                                });
        }

        [Test]
        public void noChoiceWhenConfiguredToAlwaysForceCalibration()
        {
            // Passing true as the second argument forces the OK/Close notice even when the snooze
            // count is 0.
            m_target = new NeedToCalibrateDialogShower(m_shower, true);

            DateTime lastCalDate = new DateTime(2010, 6, 1, 8, 30, 22);
			Expect.Call(m_shower.PopupOkCloseMessageBoxWithTitle("You need to calibrate your instrument to ensure accurate results. The last calibration was done at: 6/1/2010 8:30:22 AM. You must calibrate in order to take the next measurement.", "Calibrate Instrument")).Return(true).Repeat.Once();

            ReplayAndVerify(() =>
            {
                const int numberOfTimesUserHasChosenToSnooze = 0;
                ECalibrationAction action = m_target.PopUpCalibrationDialog(lastCalDate, numberOfTimesUserHasChosenToSnooze);
                Assert.AreEqual(ECalibrationAction.CALIBRATE, action);
            });
        }
    }
}
