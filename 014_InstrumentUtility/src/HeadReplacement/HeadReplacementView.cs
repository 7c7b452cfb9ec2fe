using System;
using System.Windows.Forms;
using AlraLio.Utility;

namespace InstrumentUtility.HeadReplacement
{
    public partial class HeadReplacementView : Form, IHeadReplacementView
    {
        /// <summary>
        /// Raised when the next action is triggered
        /// </summary>
        public event GenericEventHandler DoNextEvent;
        /// <summary>
        /// Raised when the previous action is triggered
        /// </summary>
        public event GenericEventHandler DoPreviousEvent;
        /// <summary>
        /// Raised when the exit action is triggered
        /// </summary>
        public event GenericEventHandler ExitProcedureEvent;
        /// <summary>
        /// Raised when the calibration action is triggered
        /// </summary>
        public event GenericEventHandler CalibrateNewHeadEvent;
        /// <summary>
        /// Raised when the device reconnect action is triggered
        /// </summary>
        public event GenericEventHandler ReconnectDeviceEvent;

        /// <summary>
        /// Creates a new instance of HeadReplacementView
        /// </summary>
        public HeadReplacementView()
        {
            // No step is chosen here. Until a Show...Step method runs, which panels are visible
            // depends on the designer resources.
            InitializeComponent();
        }

        /// <summary>
        /// Set to enabled the previous action button
        /// </summary>
        public bool EnablePrevious
        {
            // This property is write-only, like the other Enable and Visible properties, so the
            // view cannot report button state back and the caller has to keep its own record of
            // it.
            set
            {
                // Windows Forms controls may only be changed on the thread that created them.
                // Every control write in this class except the progress members goes through
                // ExecuteOnCreateThread with this form as the owner.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnPrevious.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Set to enabled the calibrate button
        /// </summary>
        public bool EnableCalibrate
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnCalibrate.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Set to enable the reconnect device button
        /// </summary>
        public bool EnableReconnect
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnReconnect.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Set to show the next action button
        /// </summary>
        public bool NextActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    // Visible and Enabled are set separately for each button. A hidden button
                    // cannot be clicked even when enabled, so a step that needs a button must set
                    // both.
                    m_btnNext.Visible = value;
                } );
            }
        }

        /// <summary>
        /// Set to show the reconnect device button
        /// </summary>
        public bool ReconnectDeviceActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnReconnect.Visible = value;
                } );
            }
        }

        /// <summary>
        /// Set to show the exit action button
        /// </summary>
        public bool ExitActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnExit.Visible = value;
                } );
            }
        }

        /// <summary>
        /// Set to show the calibrate action button
        /// </summary>
        public bool CalibrateActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnCalibrate.Visible = value;
                } );
            }
        }

        /// <summary>
        /// Set to show the busy indicator
        /// </summary>
        public bool ShowBusyIndicator
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    // The cursor is set on the form itself, so it covers the whole dialog. False
                    // restores Cursors.Default, not whatever cursor was in place before.
                    Cursor = value ? Cursors.WaitCursor : Cursors.Default;
                } );
            }
        }

        /// <summary>
        /// Set to enable the next action button
        /// </summary>
        public bool EnableNext
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnNext.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Set to enable the exit action button
        /// </summary>
        public bool EnableExit
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
                {
                    m_btnExit.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Tell the view to close the procedure
        /// </summary>
        public void CloseProcedure()
        {
            // Closing runs on the form's thread, like the other control writes here.
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                // CloseProcedure only closes the dialog. It does not raise ExitProcedureEvent,
                // which is raised only by the Exit button.
                Close();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 1
        /// </summary>
        public void ShowWarningStep()
        {
            // This method and the other Show...Step methods differ only in which panel is set
            // true. The step number in each summary is the only record of the intended sequence.
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                // Layout is suspended while the fourteen visibility changes are made, so the form
                // lays itself out once at ResumeLayout instead of after each change.
                SuspendLayout();
                // Every step method writes all fourteen panels and leaves exactly one of them
                // visible. The panels all sit on the form together, so a panel added later must be
                // set false in every Show...Step method, or it will stay on screen over the next
                // step.
                m_pnlWarning.Visible = true;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 2
        /// </summary>
        public void ShowUnplugDeviceStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = true;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 3
        /// </summary>
        public void ShowPushInPinsAndRotateStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = true;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 4
        /// </summary>
        public void ShowDisconnectFlexCableStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = true;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 5
        /// </summary>
        public void ShowPullOffOldHeadStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = true;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 6
        /// </summary>
        public void ShowPositionNewHeadStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = true;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 7
        /// </summary>
        public void ShowAttachNewHeadStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = true;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 8
        /// </summary>
        public void ShowPlugInFlexCableStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = true;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        ///Switch Head Replacement View to appropriate panel for step 9
        /// </summary>
        public void ShowLowerHeadAndVerifySnapStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = true;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Switch Head Replacement View to appropriate panel for step 10
        /// </summary>
        public void ShowPlugInDeviceStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                // m_pnlReconnect is the panel with the plug-in-device instructions for step 10. It
                // is separate from the Reconnect button, which is controlled by
                // ReconnectDeviceActionVisible and EnableReconnect.
                m_pnlReconnect.Visible = true;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Method that switches to instructions for opening the cal tile
        /// </summary>
        public void ShowOpenCalTileStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = true;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Method that switches to instructions for positioning the instrument on the cal tile
        /// </summary>
        public void ShowPositionOnCalCrosshairStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = true;
                m_pnlCalibrate.Visible = false;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Method that switches to instructions for performing the calibration
        /// </summary>
        public void ShowPerformHeadCalibrationStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                // The progress members below act on this panel, so their effect can be seen only
                // while this step is the visible one.
                m_pnlCalibrate.Visible = true;
                m_pnlComplete.Visible = false;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Method that switches to instructions to close the cal tile
        /// </summary>
        public void ShowCloseCalibrationTileStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () =>
            {
                SuspendLayout();
                m_pnlWarning.Visible = false;
                m_pnlUnplug.Visible = false;
                m_pnlPushAndRotate.Visible = false;
                m_pnlUnplugFlexCable.Visible = false;
                m_pnlPullOffHead.Visible = false;
                m_pnlPositionNewHead.Visible = false;
                m_pnlAttachNewHead.Visible = false;
                m_pnlPlugInCable.Visible = false;
                m_pnlLowerHead.Visible = false;
                m_pnlOpenCalTile.Visible = false;
                m_pnlReconnect.Visible = false;
                m_pnlPositionOnCalTile.Visible = false;
                m_pnlCalibrate.Visible = false;
                // The close-cal-tile step shows m_pnlComplete; no other panel is used for closing
                // the tile.
                m_pnlComplete.Visible = true;
                ResumeLayout();
            } );
        }

        /// <summary>
        /// Sets whether the calibration progress is visible
        /// </summary>
        public bool ProgressVisible
        {
            set
            {
                // This and the other progress members reach m_pnlCalibrate directly, without
                // ExecuteOnCreateThread, so how they behave when called from another thread is up
                // to PnlHeadReplacementCalibrate.
                m_pnlCalibrate.ProgressVisible = value;
            }
        }

        /// <summary>
        /// Sets the progress bar value
        /// </summary>
        public int ProgressBarValue
        {
            set
            {
                // The value is passed on unchecked. Any range limit belongs to the panel's
                // progress bar.
                m_pnlCalibrate.ProgressBarValue = value;
            }
        }

        /// <summary>
        /// Resets the progress bar
        /// </summary>
        public void ResetProgressBar()
        {
            // The reset goes to the same panel as ProgressVisible and ProgressBarValue. It changes
            // what is drawn only while m_pnlCalibrate is shown.
            m_pnlCalibrate.ResetProgressBar();
        }

        /// <summary>
        /// Sets the progress bar to completed
        /// </summary>
        public void ProgressBarCompleted()
        {
            m_pnlCalibrate.ProgressBarCompleted();
        }

        /// <summary>
        /// Fires the ReconnectDevice action when the reconnect device button is clicked
        /// </summary>
        private void OnReconnectClicked( object sender, EventArgs e )
        {
            // The buttons only raise events. The view holds no step number, so which panel a Next,
            // Previous, Reconnect or Calibrate click leads to is decided by whoever subscribes to
            // these events.
            GenericEventHandlerHelper.FireEvent( ReconnectDeviceEvent );
        }

        /// <summary>
        /// Fires the Previous action when the previous button is clicked
        /// </summary>
        private void OnPreviousClicked( object sender, EventArgs e )
        {
            // Previous raises its event whether or not there is an earlier step. Keeping the first
            // step in range is done by clearing EnablePrevious, not by this handler.
            GenericEventHandlerHelper.FireEvent( DoPreviousEvent );
        }

        /// <summary>
        /// Fires the Calibrate action when the calibrate button is clicked
        /// </summary>
        private void OnCalibrateClicked( object sender, EventArgs e )
        {
            GenericEventHandlerHelper.FireEvent( CalibrateNewHeadEvent );
        }

        /// <summary>
        /// Fires the Next action when the next button is clicked
        /// </summary>
        private void OnNextClicked( object sender, EventArgs e )
        {
            // Next likewise relies on EnableNext and NextActionVisible to block it where no next
            // step exists.
            GenericEventHandlerHelper.FireEvent( DoNextEvent );
        }

        /// <summary>
        /// Fires the Exit action when the Exit button is clicked
        /// </summary>
        private void OnExitClicked( object sender, EventArgs e )
        {
            // Exit raises ExitProcedureEvent and leaves closing to the subscriber, which can call
            // CloseProcedure.
            GenericEventHandlerHelper.FireEvent( ExitProcedureEvent );
        }

    }
}
