using System;
using System.Windows.Forms;
using System.Drawing;
using AlraLio.Utility;

namespace InstrumentUtility.LaserAlignment
{
    /// <summary>
    /// Form that represents the GUI for aligning the laser.
    /// <br>The common way in which to use this dialog is by invoking ShowDialog().</br>
    /// A GenericEventHandler will be fired when the user chooses to exit.
    /// </summary>
    public partial class LaserAlignmentView : System.Windows.Forms.Form, ILaserAlignmentView
    {
        #region Construction and destruction

        /// <summary>
        /// Basic constructor for LaserAlignmentView
        /// </summary>
        public LaserAlignmentView()
        {
            // Must run first: it creates pnlLaserAdjustmentScenarios, whose events are subscribed
            // below.
            InitializeComponent();

            // wire up the laser controls sub panel to events that its going to raise
            //
            pnlLaserAdjustmentScenarios.LaserScenarioAboveEvent          += new GenericEventHandler(OnLaserAboveEvent);
            pnlLaserAdjustmentScenarios.LaserScenarioBelowEvent          += new GenericEventHandler(OnLaserBelowEvent);
            pnlLaserAdjustmentScenarios.LaserScenarioBeginningAboveEvent += new GenericEventHandler(OnLaserBeginningAboveEvent);
            pnlLaserAdjustmentScenarios.LaserScenarioBeginningBelowEvent += new GenericEventHandler(OnLaserBeginningBelowEvent);
            pnlLaserAdjustmentScenarios.LaserScenarioEndingAboveEvent    += new GenericEventHandler(OnLaserEndingAboveEvent);
            pnlLaserAdjustmentScenarios.LaserScenarioEndingBelowEvent    += new GenericEventHandler(OnLaserEndingBelowEvent);
        }


        /// <summary>
        /// These six handlers only re-raise the panel's event under the same name on this view, so
        /// listeners subscribe to the view and never to the inner panel.
        /// </summary>
        private void OnLaserBeginningBelowEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioBeginningBelowEvent);
        }


        private void OnLaserEndingBelowEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioEndingBelowEvent);
        }


        private void OnLaserEndingAboveEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioEndingAboveEvent);
        }


        private void OnLaserBeginningAboveEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioBeginningAboveEvent);
        }


        private void OnLaserBelowEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioBelowEvent);
        }


        private void OnLaserAboveEvent()
        {
            GenericEventHandlerHelper.FireEvent(LaserScenarioAboveEvent);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resizes the button panel
        /// </summary>
        public void UpdateControlButtonLayout()
        {
            // Centres whichever of Next and Done are visible, together with Previous, across the
            // form.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                // The moves are batched and laid out once at ResumeLayout.
                SuspendLayout();

                const int BUTTON_GAP = 6;

                // The branches read the buttons' Visible state, so call this after
                // NextActionVisible or ExitActionVisible has changed. When neither Next nor Done
                // is visible no branch matches and no button moves.
                if (m_btnNext.Visible && m_btnDone.Visible)
                {
                    // Buttons are placed left to right in three slots, and every slot is sized
                    // from m_btnPrevious.Width, so all three buttons are taken to be the same
                    // width. Example: Width 400 and buttons 75 wide give totalWidth 75*3 + 6*2 =
                    // 237 and startPoint (int)(200 - 118.5) = 81, so Previous, Next and Done sit
                    // at X 81, 162 and 243.
                    int totalWidth = (m_btnPrevious.Width * 3) + (BUTTON_GAP * 2);
                    // Width is the form's outer width, borders included, and the cast drops any
                    // half pixel. Only X is changed; each button keeps its own Y.
                    int startPoint = (int)((Width / 2.0) - (totalWidth / 2.0));

                    m_btnPrevious.Location = new Point(startPoint, m_btnPrevious.Location.Y);
                    m_btnNext.Location = new Point(startPoint + m_btnPrevious.Width + BUTTON_GAP, m_btnNext.Location.Y);
                    m_btnDone.Location = new Point(startPoint + (2 * (m_btnPrevious.Width + BUTTON_GAP)), m_btnDone.Location.Y);
                }
                else if (m_btnNext.Visible == true && m_btnDone.Visible == false)
                {
                    // Two buttons and one gap. Example: Width 400 and buttons 75 wide give
                    // totalWidth 156 and startPoint 122, placing Previous at 122 and Next at 203.
                    int totalWidth = (m_btnPrevious.Width * 2) + BUTTON_GAP;
                    int startPoint = (int)((Width / 2.0) - (totalWidth / 2.0));

                    m_btnPrevious.Location = new Point(startPoint, m_btnPrevious.Location.Y);
                    m_btnNext.Location = new Point(startPoint + m_btnPrevious.Width + BUTTON_GAP, m_btnNext.Location.Y);
                }
                else if (m_btnNext.Visible == false && m_btnDone.Visible == true)
                {
                    // Same two-slot layout as the branch above, with Done taking the right-hand
                    // slot that Next would use.
                    int totalWidth = (m_btnPrevious.Width * 2) + BUTTON_GAP;
                    int startPoint = (int)((Width / 2.0) - (totalWidth / 2.0));

                    m_btnPrevious.Location = new Point(startPoint, m_btnPrevious.Location.Y);
                    m_btnDone.Location = new Point(startPoint + m_btnPrevious.Width + BUTTON_GAP, m_btnDone.Location.Y);
                }

                ResumeLayout();
            });
        }


        /// <summary>
        /// Gets or sets the laser scenario
        /// </summary>
        public ELaserAlignmentScenario SelectedLaserAdjustmentScenario
        {
            get
            {
                // Passes straight through to the scenario panel, which the designer starts at
                // LaserAbove.
                return pnlLaserAdjustmentScenarios.SelectedLaserAlignmentScenario;
            }
            set
            {
                pnlLaserAdjustmentScenarios.SelectedLaserAlignmentScenario = value;
            }
        }

        /// <summary>
        /// Will disable or enable the previous button.
        /// </summary>
        public bool EnablePrevious
        {
            // No getter, so a caller that needs the enabled state must track it itself.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_btnPrevious.Enabled = value;
                });
            }
        }


        /// <summary>
        /// Will disable or enable the next button.
        /// </summary>
        public bool EnableNext
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_btnNext.Enabled = value;
                });
            }
        }


        /// <summary>
        /// Will make the next button visible or invisible.
        /// </summary>
        public bool NextActionVisible
        {
            // Showing or hiding Next does not move the buttons; call UpdateControlButtonLayout
            // afterwards to recentre the row.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_btnNext.Visible = value;
                });
            }
        }


        /// <summary>
        /// Will make the exit button visible or invisible.
        /// </summary>
        public bool ExitActionVisible
        {
            // As with NextActionVisible, follow this with UpdateControlButtonLayout so the
            // remaining buttons are recentred.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
                {
                    m_btnDone.Visible = value;
                });
            }
        }

        /// <summary>
        /// Closes this form
        /// </summary>
        public void CloseLaserAlignmentProcedure()
        {
            // Closing is left to whoever handles ExitProcedureEvent, since the Done button never
            // closes the form by itself.
            Close();
        }

        #region Wizard steps

        /// <summary>
        /// Shows the first step of the Laser Alignment Wizard
        /// </summary>
        public void ShowAdjustPaperStopsStep()
        {
            // Each step method makes exactly one of the ten step panels visible and hides the
            // other nine, so a new panel needs a line in every step method. None of them touches
            // the buttons.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                // Layout is suspended so the ten visibility changes lead to a single relayout at
                // ResumeLayout.
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = true;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the second step of the Laser Alignment Wizard
        /// </summary>
        public void ShowPlaceSheetStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = true;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the third step of the Laser Alignment Wizard
        /// </summary>
        public void ShowPlaceHeadOnFirstPatchStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = true;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the fouth step of the Laser Alignment Wizard
        /// </summary>
        public void ShowPlaceMagnetsStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = true;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the fifth step of the Laser Alignment Wizard
        /// </summary>
        public void ShowPlaceHeadOnLastPatchStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = true;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the sixth step of the Laser Alignment Wizard
        /// </summary>
        public void ShowRepositionHeadOnFirstPatchStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = true;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the seventh step of the Laser Alignment Wizard
        /// </summary>
        public void ShowVerifyLaserAlignmentStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = true;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the eighth step of the Laser Alignment Wizard
        /// </summary>
        public void ShowRemoveAllenWrenchStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = true;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the ninth step of the Laser Alignment Wizard
        /// </summary>
        public void ShowDescribeAdjustmentPointsStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = true;
                pnlLaserAdjustmentScenarios.Visible = false;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the last step of the Laser Alignment Wizard which allows
        /// the user to choose between the adjustment scenarios
        /// </summary>
        public void ShowLaserAdjustmentScenarios()
        {
            // The only step that shows the scenario panel; its text is filled in by the scenario
            // instruction methods below.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                this.SuspendLayout();
                pnlLaserAlignmentAdjustPaperStops.Visible = false;
                pnlLaserAlignmentPlaceSheet.Visible = false;
                pnlLaserAlignmentHeadOnFirstPatch.Visible = false;
                pnlLaserAlignmentPlaceMagnets.Visible = false;
                pnlLaserAlignmentHeadOnLastPatch.Visible = false;
                pnlLaserAlignmentRepositionHead.Visible = false;
                pnlLaserAlignmentVerify.Visible = false;
                pnlLaserAlignmentAllenWrench.Visible = false;
                pnlLaserAlignmentAdjustmentPoints.Visible = false;
                pnlLaserAdjustmentScenarios.Visible = true;
                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Shows the instructions for if the laser is above the colorbar
        /// </summary>
        public void ShowLaserAboveScenarioInstructions()
        {
            // Sets the panel text directly, not through ExecuteOnCreateThread as the step methods
            // do, so call it on the form's own thread. The English sentence is the key passed to
            // GetString, so rewording it needs the matching resource entry changed too.
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the laser line is above the colorbar:"));
            // Both screws move the whole line together: counterclockwise lowers it, clockwise
            // raises it.
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn both adjustment screws in the counterclockwise direction to move the laser line down onto the colorbar."));
        }

        /// <summary>
        /// Shows the instructions for if the laser is below the colorbar
        /// </summary>
        public void ShowLaserBelowScenarioInstructions()
        {
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the laser line is below the colorbar:"));
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn both adjustment screws in the clockwise direction to move the laser line up onto the colorbar."));
        }

        /// <summary>
        /// Shows the instructions for if the laser at the beginng of the laser line is above the colorbar
        /// </summary>
        public void ShowLaserBeginningAboveScenarioInstructions()
        {
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the beginning of the laser line is above the colorbar:"));
            // The front screw moves only the beginning of the line, in the same sense as turning
            // both screws.
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn the front adjustment screw in the counterclockwise direction to move the beginning of the laser line down onto the colorbar."));
        }

        /// <summary>
        /// Shows the instructions for if the laser at the beginning of the laser line is below the colorbar
        /// </summary>
        public void ShowLaserBeginningBelowScenarioInstructions()
        {
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the beginning of the laser line is below the colorbar:"));
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn the front adjustment screw in the clockwise direction to move the beginning of the laser line up onto the colorbar."));
        }

        /// <summary>
        /// Shows the instructions for if the laser at the ending of the laser line is above the colorbar
        /// </summary>
        public void ShowLaserEndingAboveScenarioInstructions()
        {
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the end of the laser line is above the colorbar:"));
            // The back screw turns the opposite way to the front one: clockwise moves the end of
            // the line down and counterclockwise moves it up. Keep this pairing if the text is
            // edited.
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn the back adjustment screw in the clockwise direction to move the end of the laser line down onto the colorbar."));
        }

        /// <summary>
        /// Shows the instructions for if the laser at the ending of the laser line is below the colorbar
        /// </summary>
        public void ShowLaserEndingBelowScenarioInstructions()
        {
            pnlLaserAdjustmentScenarios.SetDescription(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("If the end of the laser line is below the colorbar:"));
            pnlLaserAdjustmentScenarios.SetDetailedInfo(ResourceBundleInstrumentUtility.GetResourceBundle().GetString("Turn the back adjustment screw in the counterclockwise direction to move the end of the laser line up onto the colorbar."));
        }

        #endregion

        #endregion

        #region UI Components

        /// <summary>
        /// Fires the exitProcedureEvent when the user presses the exit button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoneClicked(object sender, EventArgs e)
        {
            // Only raises ExitProcedureEvent; the form stays open until a listener calls
            // CloseLaserAlignmentProcedure.
            GenericEventHandlerHelper.FireEvent(ExitProcedureEvent);
        }


        /// <summary>
        /// this is for the 'wizard' actions required by the 'WizardButtonPanel' UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNextClicked(object sender, System.EventArgs e)
        {
            // Next and Previous only raise events; the listener decides which step comes next and
            // calls the matching Show method.
            GenericEventHandlerHelper.FireEvent(DoNextEvent);
        }


        /// <summary>
        /// this is for the 'wizard' actions required by the 'WizardButtonPanel' UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviousClicked(object sender, System.EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(DoPreviousEvent);
        }




        #endregion


        #region Event Handler declarations

        /// <summary>
        /// Fired when the next button is clicked
        /// </summary>
        public event GenericEventHandler DoNextEvent;


        /// <summary>
        /// Fired when the previous button is clicked
        /// </summary>
        public event GenericEventHandler DoPreviousEvent;


        /// <summary>
        /// Fired when the exit procedure is attempted
        /// </summary>
        public event GenericEventHandler ExitProcedureEvent;

        /// <summary>
        /// Fired when the LaserScenarioAbove button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioAboveEvent;


        /// <summary>
        /// Fired when the LaserScenarioBelow button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioBelowEvent;


        /// <summary>
        /// Fired when the LaserScenarioBeginningAbove button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioBeginningAboveEvent;


        /// <summary>
        /// Fired when the LaserScenarioBeginningBelow button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioBeginningBelowEvent;


        /// <summary>
        /// Fired when the LaserScenarioEndingAbove button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioEndingAboveEvent;


        /// <summary>
        /// Fired when the LaserScenarioEndingBelow button is clicked
        /// </summary>
        public event GenericEventHandler LaserScenarioEndingBelowEvent;


        #endregion
    }
}
