/*
 * Runs the calibration tile replacement wizard as a form that only displays and reports: something
 * outside it chooses each step, and the form shows that step's panel and relays button clicks back
 * as events. Each Show*Step method makes one of the ten step panels visible and hides the other
 * nine. The button, cursor and step setters pass their work as a MethodInvoker to
 * ExecuteOnCreateThread instead of touching the controls directly. The form keeps no record of the
 * current step, so whatever handles DoNextEvent and DoPreviousEvent sets the order and the button
 * states for each step.
 */
using System;
using System.Windows.Forms;
using AlraLio.Localization;
using AlraLio.Utility;
using InstrumentUtility.CleanCalibrationTile;
using InstrumentUtility.WhiteCalibration;

namespace InstrumentUtility.CalibrationTileReplacement
{
    public partial class CalibrationTileReplacementView : Form, ICalibrationTileReplacementView
    {
        #region Events
        /// <summary>
        /// These events are the form's only output. The designer wires each button's Click to a
        /// handler below, and each handler raises exactly one of these events with no arguments.
        /// The subscriber must decide what a click means for the current step.
        /// </summary>
        public event GenericEventHandler DoNextEvent;
        public event GenericEventHandler DoPreviousEvent;
        public event GenericEventHandler DoLoadNewCalReferenceValues;
        public event GenericEventHandler DoExitEvent;
        public event GenericEventHandler DoCalibrateEvent;
        #endregion

        /// <summary>
        /// InitializeComponent creates the six replacement panels, the four panels reused from the
        /// cleaning and white calibration areas, and the five buttons. It also hooks the Click
        /// handlers, so events can only be raised after this call.
        /// </summary>
        public CalibrationTileReplacementView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is write-only and forwards straight to the white calibration panel. Unlike the
        /// setters below, it does not go through ExecuteOnCreateThread. The bar is part of that
        /// panel, so it is only seen while ShowPerformCalibrationStep has left that panel visible.
        /// </summary>
        public bool ProgressVisible
        {
            set
            {
                this.pnlWhiteCalibrationCalibrate1.ProgressVisible = value;
            }
        }

        /// <summary>
        /// The value is passed to the calibration panel unchanged. Any range check or clamping is
        /// left to that panel's own progress bar handling.
        /// </summary>
        public int ProgressBarValue
        {
            set
            {
                this.pnlWhiteCalibrationCalibrate1.ProgressBarValue = value;
            }
        }

        /// <summary>
        /// This forwards to the calibration panel, for use before a new calibration run reports
        /// progress through ProgressBarValue.
        /// </summary>
        public void ResetProgressBar()
        {
            this.pnlWhiteCalibrationCalibrate1.ResetProgressBar();
        }

        /// <summary>
        /// This forwards to the calibration panel to mark the run as finished. It is separate from
        /// setting ProgressBarValue, so the caller picks the moment.
        /// </summary>
        public void ProgressBarCompleted()
        {
            this.pnlWhiteCalibrationCalibrate1.ProgressBarCompleted();
        }

        #region Enable/Disable controls
        /// <summary>
        /// Each of these write-only setters captures its value in a lambda and hands it to
        /// ExecuteOnCreateThread. Nothing here ties buttons to steps, so the caller must set enable
        /// and visible state again after each Show*Step call.
        /// </summary>
        public bool EnablePrevious { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnPrevious.Enabled = value; })); } }
        public bool EnableNext { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnNext.Enabled = value; })); } }
        public bool EnableLoadCalReferenceValues { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnLoad.Enabled = value; })); } }
        public bool ShowNext { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnNext.Visible = value; })); } }
        public bool ShowLoad { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnLoad.Visible = value; })); } }
        public bool ShowCalibrate { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnCalibrate.Visible = value; })); } }
        public bool EnableCalibrate { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnCalibrate.Enabled = value; })); } }
        public bool ShowExit { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnExit.Visible = value; })); } }
		public bool EnableExit { set { this.ExecuteOnCreateThread(new MethodInvoker(() => { this.m_btnExit.Enabled = value; })); } }
        /// <summary>
        /// This sets the cursor on the form as a whole: a wait cursor when true and the default
        /// cursor when false. It does not disable any buttons; that stays with the Enable* setters.
        /// </summary>
        public bool ShowBusyIndicator
        {
            set
            {
                this.ExecuteOnCreateThread(new MethodInvoker(() =>
                {
                    this.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
                }));
            }
        }
        #endregion

        #region Show Steps
        /// <summary>
        /// Every step method follows the same pattern: inside one ExecuteOnCreateThread call it
        /// suspends layout, shows its own panel, hides the other nine and resumes layout. Adding a
        /// panel means adding a hide line to every step method, or two panels may show at once.
        /// </summary>
        public void ShowUnScrewOldTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                // With layout suspended, the ten visibility changes trigger a single layout pass
                // instead of one per change.
                this.SuspendLayout();

                // The target panel is made visible before the others are hidden. Because layout is
                // suspended, the brief moment with two visible panels is never laid out.
                this.pnlCalTileReplacementUnscrewOld.Visible = true;

                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                // The parameterless ResumeLayout applies any pending layout, so the new step
                // appears once the whole batch is done.
                this.ResumeLayout();
            }));

        }

        /// <summary>
        /// This shows the panel for taking out the old tile and hides the other nine.
        /// </summary>
        public void ShowRemoveOldTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCalTileReplacementRemoveOld.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This shows the panel for inserting the new tile and hides the other nine.
        /// </summary>
        public void ShowInsertNewTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCalTileReplacementInsertNew.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This shows the screw-in panel for the new tile and hides the other nine.
        /// </summary>
        public void ShowScrewNewTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCalTileReplacementScrewIn.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This shows the insert-CD panel and hides the other nine. The reference values themselves
        /// are loaded through the separate load step and DoLoadNewCalReferenceValues.
        /// </summary>
        public void ShowInsertCDStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCalTileReplacementInsertCD.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));

        }

        /// <summary>
        /// This reuses the open-cover panel from the tile cleaning area, so the replacement wizard
        /// walks through the same cover handling as cleaning.
        /// </summary>
        public void ShowOpenCalTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCleanTileOpenCover1.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This reuses the aiming panel from white calibration, where the instrument is positioned
        /// before calibrating.
        /// </summary>
        public void ShowPositionOnCalCrosshairStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlWhiteCalibrationAim1.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This shows the white calibration panel, the only panel whose progress bar the Progress*
        /// members drive.
        /// </summary>
        public void ShowPerformCalibrationStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlWhiteCalibrationCalibrate1.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// This reuses the close-cover panel from the tile cleaning area and hides the other nine
        /// panels.
        /// </summary>
        public void ShowCloseCalibrationTileStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCleanTileCloseCover1.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCalTileReplacementLoadValues.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;

                this.ResumeLayout();
            }));

        }

        /// <summary>
        /// This shows the load-values panel. Pressing m_btnLoad then raises
        /// DoLoadNewCalReferenceValues, and ShowLoad and EnableLoadCalReferenceValues control
        /// whether that button can be used.
        /// </summary>
        public void ShowLoadNewCalReferenceValuesStep()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.SuspendLayout();

                this.pnlCalTileReplacementLoadValues.Visible = true;

                this.pnlCalTileReplacementUnscrewOld.Visible = false;
                this.pnlCalTileReplacementRemoveOld.Visible = false;
                this.pnlCalTileReplacementInsertNew.Visible = false;
                this.pnlCalTileReplacementScrewIn.Visible = false;
                this.pnlCalTileReplacementInsertCD.Visible = false;
                this.pnlCleanTileOpenCover1.Visible = false;
                this.pnlWhiteCalibrationAim1.Visible = false;
                this.pnlWhiteCalibrationCalibrate1.Visible = false;
                this.pnlCleanTileCloseCover1.Visible = false;

                this.ResumeLayout();
            }));

        }

        /// <summary>
        /// Closing goes through ExecuteOnCreateThread like the other view changes, so the caller
        /// can end the procedure the same way it changes steps.
        /// </summary>
        public void CloseProcedure()
        {
            this.ExecuteOnCreateThread(new MethodInvoker(() =>
            {
                this.Close();

            }));
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Each handler ignores sender and arguments and passes one event to
        /// GenericEventHandlerHelper.FireEvent, which raises it for its subscribers. The form
        /// itself takes no other action on any click.
        /// </summary>
        private void OnPreviousButtonClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.DoPreviousEvent);
        }

        private void OnNextButtonClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.DoNextEvent);
        }

        private void OnLoadButtonClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.DoLoadNewCalReferenceValues);
        }

        /// <summary>
        /// The exit button only reports the request; the form does not close itself here. Closing
        /// happens only when something calls CloseProcedure.
        /// </summary>
        private void OnExitClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.DoExitEvent);
        }

        /// <summary>
        /// The calibrate button only raises DoCalibrateEvent. The subscriber is expected to drive
        /// the calibration and report progress back through ProgressVisible, ProgressBarValue and
        /// ProgressBarCompleted.
        /// </summary>
        private void OnCalibrateButtonClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.DoCalibrateEvent);
        }        
        #endregion
    }
}
