/*
 * Runs a step-by-step lamp replacement window that shows one instruction panel at a time. The form
 * holds twenty-two step panels and five buttons. A caller moves through the procedure by calling
 * the Show...Step methods, each of which makes one panel visible and hides the other twenty-one,
 * and sets which buttons appear or are enabled through the boolean setters. Button clicks do no
 * work of their own: each handler raises one of five events (next, previous, exit, calibrate,
 * reconnect) for subscribers to act on. InitializeComponent must run, as the constructor does,
 * before any other member touches a control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.Utility;
namespace InstrumentUtility.LampReplacement
{
    /// <summary>
    /// Only the view lives here. It keeps no step index or procedure state, so the choice of the
    /// next step, and of the buttons that fit it, rests entirely with whoever subscribes to its
    /// events and calls its public members.
    /// </summary>
    public class LampReplacementView : Form, ILampReplacementView
    {
        /// <summary>
        /// Designer component container. Dispose releases it only when disposing is true and the
        /// field is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Click raises ExitProcedureEvent. Only ExitActionVisible changes it at runtime, and it
        /// has no enable setter, so it is either shown and clickable or hidden.
        /// </summary>
        private System.Windows.Forms.Button m_btnDone;
        /// <summary>
        /// Click raises DoPreviousEvent. EnablePrevious greys it out but leaves it on screen, and
        /// no member here hides it.
        /// </summary>
        private System.Windows.Forms.Button m_btnPrevious;
        /// <summary>
        /// Click raises DoNextEvent. NextActionVisible is the only runtime control over it, so a
        /// subscriber that wants to block advancing must hide it rather than disable it.
        /// </summary>
        private System.Windows.Forms.Button m_btnNext;
        /// <summary>
        /// Click raises CalibrateNewLampEvent. It is the only button with both a visibility setter
        /// (CalibrateActionVisible) and an enable setter (EnableCalibrate), so it can be shown yet
        /// greyed out.
        /// </summary>
        private System.Windows.Forms.Button m_btnCalibrate;
        /// <summary>
        /// First of the twenty-two step panels. Each panel is shown by one Show...Step method and
        /// hidden by all the others. The panels have no event handlers, so they only display
        /// content. Their position, size and initial visibility come from the resource file through
        /// ApplyResources.
        /// </summary>
        private LampReplacement.PnlLampReplacementAttachRing pnlLampReplacementAttachRing1;
        private LampReplacement.PnlLampReplacementAttachWireConnector pnlLampReplacementAttachWireConnector1;
        private LampReplacement.PnlLampReplacementDisconnectWire pnlLampReplacementDisconnectWire1;
        private LampReplacement.PnlLampReplacementCalibrate pnlLampReplacementCalibrate1;
        private LampReplacement.PnlLampReplacementInsertNewLamp pnlLampReplacementInsertNewLamp1;
        private LampReplacement.PnlLampReplacementLowerHead pnlLampReplacementLowerHead1;
        private LampReplacement.PnlLampReplacementLowerHeadAndVerify pnlLampReplacementLowerHeadAndVerify1;
        private LampReplacement.PnlLampReplacementOpenCalTile pnlLampReplacementOpenCalTile1;
        private LampReplacement.PnlLampReplacementPlugInDevice pnlLampReplacementPlugInDevice1;
        private LampReplacement.PnlLampReplacementPositionOnTile pnlLampReplacementPositionOnTile1;
        private LampReplacement.PnlLampReplacementPushAndRotate pnlLampReplacementPushAndRotate1;
        private LampReplacement.PnlLampReplacementPutCoverOn pnlLampReplacementPutCoverOn1;
        private LampReplacement.PnlLampReplacementRemoveCap pnlLampReplacementRemoveCap1;
        private LampReplacement.PnlLampReplacementRemoveCover pnlLampReplacementRemoveCover1;
        private LampReplacement.PnlLampReplacementRemoveOldLamp pnlLampReplacementRemoveOldLamp1;
        private LampReplacement.PnlLampReplacementRemoveRetainerRing pnlLampReplacementRemoveRetainerRing1;
        private LampReplacement.PnlLampReplacementRemoveScrews pnlLampReplacementRemoveScrews1;
        private LampReplacement.PnlLampReplacementRescrewCover pnlLampReplacementRescrewCover1;
        private LampReplacement.PnlLampReplacementUnplugPower pnlLampReplacementUnplugPower1;
        private LampReplacement.PnlLampReplacementWarning pnlLampReplacementWarning1;
        private LampReplacement.PnlLampReplacementComplete pnlLampReplacementComplete1;
        /// <summary>
        /// Click raises ReconnectDeviceEvent. ReconnectDeviceActionVisible shows or hides it, and
        /// EnableReconnect greys it out.
        /// </summary>
        private System.Windows.Forms.Button m_btnReconnect;
        /// <summary>
        /// Step panel made visible by ShowPutCoverOnStep. It is declared and created last, but it
        /// is the first control added to Controls in InitializeComponent.
        /// </summary>
        private LampReplacement.PnlLampReplacementPutMouldingOn pnlLampReplacementPutMouldingOn1;
        /// <summary>
        /// When disposing is false the call comes from the finalizer, so only the base call runs
        /// and managed objects are left alone. When it is true the component container is released
        /// before the base class disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: disposing guards against touching managed objects during
            // finalization, and the null check covers a form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs last so that the form's own resources are released after the components it
            // owns.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every control, then for each one calls ApplyResources with a key equal to its
        /// field name, and "$this" for the form itself. Text, location, size and visibility
        /// therefore come from the form's resource file, not from code, and a renamed field needs
        /// its resource keys renamed too. Only the five buttons get Click handlers. Controls are
        /// added starting with the moulding panel and ending with the Previous button; index 0 sits
        /// at the front of the z-order. The fixed border, hidden maximize and minimize boxes,
        /// missing icon and absent taskbar entry give a non-resizable dialog-style window. Layout
        /// is suspended while the controls are built and performed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LampReplacementView));
            this.m_btnDone = new System.Windows.Forms.Button();
            this.m_btnPrevious = new System.Windows.Forms.Button();
            this.m_btnNext = new System.Windows.Forms.Button();
            this.m_btnCalibrate = new System.Windows.Forms.Button();
            this.pnlLampReplacementAttachRing1 = new LampReplacement.PnlLampReplacementAttachRing();
            this.pnlLampReplacementAttachWireConnector1 = new LampReplacement.PnlLampReplacementAttachWireConnector();
            this.pnlLampReplacementDisconnectWire1 = new LampReplacement.PnlLampReplacementDisconnectWire();
            this.pnlLampReplacementCalibrate1 = new LampReplacement.PnlLampReplacementCalibrate();
            this.pnlLampReplacementInsertNewLamp1 = new LampReplacement.PnlLampReplacementInsertNewLamp();
            this.pnlLampReplacementLowerHead1 = new LampReplacement.PnlLampReplacementLowerHead();
            this.pnlLampReplacementLowerHeadAndVerify1 = new LampReplacement.PnlLampReplacementLowerHeadAndVerify();
            this.pnlLampReplacementOpenCalTile1 = new LampReplacement.PnlLampReplacementOpenCalTile();
            this.pnlLampReplacementPlugInDevice1 = new LampReplacement.PnlLampReplacementPlugInDevice();
            this.pnlLampReplacementPositionOnTile1 = new LampReplacement.PnlLampReplacementPositionOnTile();
            this.pnlLampReplacementPushAndRotate1 = new LampReplacement.PnlLampReplacementPushAndRotate();
            this.pnlLampReplacementPutCoverOn1 = new LampReplacement.PnlLampReplacementPutCoverOn();
            this.pnlLampReplacementRemoveCap1 = new LampReplacement.PnlLampReplacementRemoveCap();
            this.pnlLampReplacementRemoveCover1 = new LampReplacement.PnlLampReplacementRemoveCover();
            this.pnlLampReplacementRemoveOldLamp1 = new LampReplacement.PnlLampReplacementRemoveOldLamp();
            this.pnlLampReplacementRemoveRetainerRing1 = new LampReplacement.PnlLampReplacementRemoveRetainerRing();
            this.pnlLampReplacementRemoveScrews1 = new LampReplacement.PnlLampReplacementRemoveScrews();
            this.pnlLampReplacementRescrewCover1 = new LampReplacement.PnlLampReplacementRescrewCover();
            this.pnlLampReplacementUnplugPower1 = new LampReplacement.PnlLampReplacementUnplugPower();
            this.pnlLampReplacementWarning1 = new LampReplacement.PnlLampReplacementWarning();
            this.pnlLampReplacementComplete1 = new LampReplacement.PnlLampReplacementComplete();
            this.m_btnReconnect = new System.Windows.Forms.Button();
            this.pnlLampReplacementPutMouldingOn1 = new LampReplacement.PnlLampReplacementPutMouldingOn();
            this.SuspendLayout();
            // 
            // m_btnDone
            // 
            resources.ApplyResources(this.m_btnDone, "m_btnDone");
            this.m_btnDone.Name = "m_btnDone";
            this.m_btnDone.UseVisualStyleBackColor = true;
            this.m_btnDone.Click += new System.EventHandler(this.OnDoneClicked);
            // 
            // m_btnPrevious
            // 
            resources.ApplyResources(this.m_btnPrevious, "m_btnPrevious");
            this.m_btnPrevious.Name = "m_btnPrevious";
            this.m_btnPrevious.UseVisualStyleBackColor = true;
            this.m_btnPrevious.Click += new System.EventHandler(this.OnPreviousClicked);
            // 
            // m_btnNext
            // 
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.UseVisualStyleBackColor = true;
            this.m_btnNext.Click += new System.EventHandler(this.OnNextClicked);
            // 
            // m_btnCalibrate
            // 
            resources.ApplyResources(this.m_btnCalibrate, "m_btnCalibrate");
            this.m_btnCalibrate.Name = "m_btnCalibrate";
            this.m_btnCalibrate.UseVisualStyleBackColor = true;
            this.m_btnCalibrate.Click += new System.EventHandler(this.OnCalibrateClicked);
            // 
            // pnlLampReplacementAttachRing1
            // 
            resources.ApplyResources(this.pnlLampReplacementAttachRing1, "pnlLampReplacementAttachRing1");
            this.pnlLampReplacementAttachRing1.Name = "pnlLampReplacementAttachRing1";
            // 
            // pnlLampReplacementAttachWireConnector1
            // 
            resources.ApplyResources(this.pnlLampReplacementAttachWireConnector1, "pnlLampReplacementAttachWireConnector1");
            this.pnlLampReplacementAttachWireConnector1.Name = "pnlLampReplacementAttachWireConnector1";
            // 
            // pnlLampReplacementDisconnectWire1
            // 
            resources.ApplyResources(this.pnlLampReplacementDisconnectWire1, "pnlLampReplacementDisconnectWire1");
            this.pnlLampReplacementDisconnectWire1.Name = "pnlLampReplacementDisconnectWire1";
            // 
            // pnlLampReplacementCalibrate1
            // 
            resources.ApplyResources(this.pnlLampReplacementCalibrate1, "pnlLampReplacementCalibrate1");
            this.pnlLampReplacementCalibrate1.Name = "pnlLampReplacementCalibrate1";
            // 
            // pnlLampReplacementInsertNewLamp1
            // 
            resources.ApplyResources(this.pnlLampReplacementInsertNewLamp1, "pnlLampReplacementInsertNewLamp1");
            this.pnlLampReplacementInsertNewLamp1.Name = "pnlLampReplacementInsertNewLamp1";
            // 
            // pnlLampReplacementLowerHead1
            // 
            resources.ApplyResources(this.pnlLampReplacementLowerHead1, "pnlLampReplacementLowerHead1");
            this.pnlLampReplacementLowerHead1.Name = "pnlLampReplacementLowerHead1";
            // 
            // pnlLampReplacementLowerHeadAndVerify1
            // 
            resources.ApplyResources(this.pnlLampReplacementLowerHeadAndVerify1, "pnlLampReplacementLowerHeadAndVerify1");
            this.pnlLampReplacementLowerHeadAndVerify1.Name = "pnlLampReplacementLowerHeadAndVerify1";
            // 
            // pnlLampReplacementOpenCalTile1
            // 
            resources.ApplyResources(this.pnlLampReplacementOpenCalTile1, "pnlLampReplacementOpenCalTile1");
            this.pnlLampReplacementOpenCalTile1.Name = "pnlLampReplacementOpenCalTile1";
            // 
            // pnlLampReplacementPlugInDevice1
            // 
            resources.ApplyResources(this.pnlLampReplacementPlugInDevice1, "pnlLampReplacementPlugInDevice1");
            this.pnlLampReplacementPlugInDevice1.Name = "pnlLampReplacementPlugInDevice1";
            // 
            // pnlLampReplacementPositionOnTile1
            // 
            resources.ApplyResources(this.pnlLampReplacementPositionOnTile1, "pnlLampReplacementPositionOnTile1");
            this.pnlLampReplacementPositionOnTile1.Name = "pnlLampReplacementPositionOnTile1";
            // 
            // pnlLampReplacementPushAndRotate1
            // 
            resources.ApplyResources(this.pnlLampReplacementPushAndRotate1, "pnlLampReplacementPushAndRotate1");
            this.pnlLampReplacementPushAndRotate1.Name = "pnlLampReplacementPushAndRotate1";
            // 
            // pnlLampReplacementPutCoverOn1
            // 
            resources.ApplyResources(this.pnlLampReplacementPutCoverOn1, "pnlLampReplacementPutCoverOn1");
            this.pnlLampReplacementPutCoverOn1.Name = "pnlLampReplacementPutCoverOn1";
            // 
            // pnlLampReplacementRemoveCap1
            // 
            resources.ApplyResources(this.pnlLampReplacementRemoveCap1, "pnlLampReplacementRemoveCap1");
            this.pnlLampReplacementRemoveCap1.Name = "pnlLampReplacementRemoveCap1";
            // 
            // pnlLampReplacementRemoveCover1
            // 
            resources.ApplyResources(this.pnlLampReplacementRemoveCover1, "pnlLampReplacementRemoveCover1");
            this.pnlLampReplacementRemoveCover1.Name = "pnlLampReplacementRemoveCover1";
            // 
            // pnlLampReplacementRemoveOldLamp1
            // 
            resources.ApplyResources(this.pnlLampReplacementRemoveOldLamp1, "pnlLampReplacementRemoveOldLamp1");
            this.pnlLampReplacementRemoveOldLamp1.Name = "pnlLampReplacementRemoveOldLamp1";
            // 
            // pnlLampReplacementRemoveRetainerRing1
            // 
            resources.ApplyResources(this.pnlLampReplacementRemoveRetainerRing1, "pnlLampReplacementRemoveRetainerRing1");
            this.pnlLampReplacementRemoveRetainerRing1.Name = "pnlLampReplacementRemoveRetainerRing1";
            // 
            // pnlLampReplacementRemoveScrews1
            // 
            resources.ApplyResources(this.pnlLampReplacementRemoveScrews1, "pnlLampReplacementRemoveScrews1");
            this.pnlLampReplacementRemoveScrews1.Name = "pnlLampReplacementRemoveScrews1";
            // 
            // pnlLampReplacementRescrewCover1
            // 
            resources.ApplyResources(this.pnlLampReplacementRescrewCover1, "pnlLampReplacementRescrewCover1");
            this.pnlLampReplacementRescrewCover1.Name = "pnlLampReplacementRescrewCover1";
            // 
            // pnlLampReplacementUnplugPower1
            // 
            resources.ApplyResources(this.pnlLampReplacementUnplugPower1, "pnlLampReplacementUnplugPower1");
            this.pnlLampReplacementUnplugPower1.Name = "pnlLampReplacementUnplugPower1";
            // 
            // pnlLampReplacementWarning1
            // 
            resources.ApplyResources(this.pnlLampReplacementWarning1, "pnlLampReplacementWarning1");
            this.pnlLampReplacementWarning1.Name = "pnlLampReplacementWarning1";
            // 
            // pnlLampReplacementComplete1
            // 
            resources.ApplyResources(this.pnlLampReplacementComplete1, "pnlLampReplacementComplete1");
            this.pnlLampReplacementComplete1.Name = "pnlLampReplacementComplete1";
            // 
            // m_btnReconnect
            // 
            resources.ApplyResources(this.m_btnReconnect, "m_btnReconnect");
            this.m_btnReconnect.Name = "m_btnReconnect";
            this.m_btnReconnect.UseVisualStyleBackColor = true;
            this.m_btnReconnect.Click += new System.EventHandler(this.OnReconnectClicked);
            // 
            // pnlLampReplacementPutMouldingOn1
            // 
            resources.ApplyResources(this.pnlLampReplacementPutMouldingOn1, "pnlLampReplacementPutMouldingOn1");
            this.pnlLampReplacementPutMouldingOn1.Name = "pnlLampReplacementPutMouldingOn1";
            // 
            // LampReplacementView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlLampReplacementPutMouldingOn1);
            this.Controls.Add(this.m_btnReconnect);
            this.Controls.Add(this.pnlLampReplacementComplete1);
            this.Controls.Add(this.pnlLampReplacementWarning1);
            this.Controls.Add(this.pnlLampReplacementUnplugPower1);
            this.Controls.Add(this.pnlLampReplacementRescrewCover1);
            this.Controls.Add(this.pnlLampReplacementRemoveScrews1);
            this.Controls.Add(this.pnlLampReplacementRemoveRetainerRing1);
            this.Controls.Add(this.pnlLampReplacementRemoveOldLamp1);
            this.Controls.Add(this.pnlLampReplacementRemoveCover1);
            this.Controls.Add(this.pnlLampReplacementRemoveCap1);
            this.Controls.Add(this.pnlLampReplacementPutCoverOn1);
            this.Controls.Add(this.pnlLampReplacementPushAndRotate1);
            this.Controls.Add(this.pnlLampReplacementPositionOnTile1);
            this.Controls.Add(this.pnlLampReplacementPlugInDevice1);
            this.Controls.Add(this.pnlLampReplacementOpenCalTile1);
            this.Controls.Add(this.pnlLampReplacementLowerHeadAndVerify1);
            this.Controls.Add(this.pnlLampReplacementLowerHead1);
            this.Controls.Add(this.pnlLampReplacementInsertNewLamp1);
            this.Controls.Add(this.pnlLampReplacementCalibrate1);
            this.Controls.Add(this.pnlLampReplacementDisconnectWire1);
            this.Controls.Add(this.pnlLampReplacementAttachWireConnector1);
            this.Controls.Add(this.pnlLampReplacementAttachRing1);
            this.Controls.Add(this.m_btnCalibrate);
            this.Controls.Add(this.m_btnNext);
            this.Controls.Add(this.m_btnDone);
            this.Controls.Add(this.m_btnPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LampReplacementView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Events
        /// <summary>
        /// Backing delegate for DoNextEvent. It is null until the first subscriber is added and
        /// returns to null when the last one is removed.
        /// </summary>
        private GenericEventHandler m_doNextEvent;
        /// <summary>
        /// Raised when the Next button is clicked. The explicit accessors combine into and remove
        /// from the private field with delegate += and -=. A handler added twice runs twice per
        /// click, and each remove takes off one occurrence.
        /// </summary>
        public event GenericEventHandler DoNextEvent
        {
            add
            {
                m_doNextEvent += value;
            }
            remove
            {
                m_doNextEvent -= value;
            }
        }
        /// <summary>
        /// Backing delegate for DoPreviousEvent, read only by OnPreviousClicked.
        /// </summary>
        private GenericEventHandler m_doPreviousEvent;
        /// <summary>
        /// Raised when the Previous button is clicked. The accessors follow the same combine and
        /// remove pattern as DoNextEvent.
        /// </summary>
        public event GenericEventHandler DoPreviousEvent
        {
            add
            {
                m_doPreviousEvent += value;
            }
            remove
            {
                m_doPreviousEvent -= value;
            }
        }
        /// <summary>
        /// Backing delegate for ExitProcedureEvent, read only by OnDoneClicked.
        /// </summary>
        private GenericEventHandler m_exitProcedureEvent;
        /// <summary>
        /// Raised when the Done button is clicked. The form does not close itself on this click;
        /// closing happens only when a caller invokes CloseProcedure.
        /// </summary>
        public event GenericEventHandler ExitProcedureEvent
        {
            add
            {
                m_exitProcedureEvent += value;
            }
            remove
            {
                m_exitProcedureEvent -= value;
            }
        }
        /// <summary>
        /// Backing delegate for CalibrateNewLampEvent, read only by OnCalibrateClicked.
        /// </summary>
        private GenericEventHandler m_calibrateNewLampEvent;
        /// <summary>
        /// Raised when the Calibrate button is clicked. Progress for the resulting work is reported
        /// back through ProgressVisible, ProgressBarValue, ResetProgressBar and
        /// ProgressBarCompleted, all of which act on the calibration panel.
        /// </summary>
        public event GenericEventHandler CalibrateNewLampEvent
        {
            add
            {
                m_calibrateNewLampEvent += value;
            }
            remove
            {
                m_calibrateNewLampEvent -= value;
            }
        }
        /// <summary>
        /// Backing delegate for ReconnectDeviceEvent, read only by OnReconnectClicked.
        /// </summary>
        private GenericEventHandler m_reconnectDeviceEvent;
        /// <summary>
        /// Raised when the Reconnect button is clicked. The view does nothing else in response.
        /// </summary>
        public event GenericEventHandler ReconnectDeviceEvent
        {
            add
            {
                m_reconnectDeviceEvent += value;
            }
            remove
            {
                m_reconnectDeviceEvent -= value;
            }
        }
        #endregion
        /// <summary>
        /// Calls InitializeComponent and nothing else. After construction every control field is
        /// non-null, which every other member relies on. No step panel is chosen here, so until the
        /// first Show...Step call the panels show whatever visibility the resources gave them.
        /// </summary>
        public LampReplacementView()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only. It forwards straight to the calibration panel on the calling thread, without
        /// passing through SynchronizedInvokeHelper the way the button setters do. The panel's
        /// progress display can be switched on even while another step's panel is the visible one.
        /// </summary>
        public bool ProgressVisible
        {
            set
            {
                pnlLampReplacementCalibrate1.ProgressVisible = value;
            }
        }
        /// <summary>
        /// Write-only and forwarded directly to the calibration panel on the calling thread. The
        /// range of values the panel accepts is decided by that panel, not here.
        /// </summary>
        public int ProgressBarValue
        {
            set
            {
                pnlLampReplacementCalibrate1.ProgressBarValue = value;
            }
        }
        /// <summary>
        /// Delegates to the calibration panel's own reset on the calling thread. It is typically
        /// paired with ProgressBarValue updates within one calibration run.
        /// </summary>
        public void ResetProgressBar()
        {
            pnlLampReplacementCalibrate1.ResetProgressBar();
        }
        /// <summary>
        /// Delegates to the calibration panel's completion routine on the calling thread. Like the
        /// other progress members, it does not use SynchronizedInvokeHelper.
        /// </summary>
        public void ProgressBarCompleted()
        {
            pnlLampReplacementCalibrate1.ProgressBarCompleted();
        }
        /// <summary>
        /// Write-only. The new state is captured by the anonymous delegate and passed to
        /// SynchronizedInvokeHelper.ExecuteOnCreateThread together with this form. Every button and
        /// cursor setter below, CloseProcedure and all Show...Step methods route their work the
        /// same way.
        /// </summary>
        public bool EnablePrevious
        {
            set
            {
                // The captured value is the setter's value argument, so the delegate applies
                // exactly the state the caller passed, even if it runs later.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnPrevious.Enabled = value;
                });
            }
        }
        /// <summary>
        /// Greys the Calibrate button in or out. It is independent of CalibrateActionVisible, so a
        /// hidden button can be enabled and a visible one disabled.
        /// </summary>
        public bool EnableCalibrate
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnCalibrate.Enabled = value;
                });
            }
        }
        /// <summary>
        /// Greys the Reconnect button in or out, independent of ReconnectDeviceActionVisible.
        /// </summary>
        public bool EnableReconnect
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnReconnect.Enabled = value;
                });
            }
        }
        /// <summary>
        /// Shows or hides the Next button. No enable setter exists for it, so hiding is the only
        /// way offered to stop the user from advancing.
        /// </summary>
        public bool NextActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnNext.Visible = value;
                });
            }
        }
        /// <summary>
        /// Shows or hides the Reconnect button. Show...Step methods never touch button visibility,
        /// so this stays as last set across step changes.
        /// </summary>
        public bool ReconnectDeviceActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnReconnect.Visible = value;
                });
            }
        }
        /// <summary>
        /// Shows or hides the Done button, which raises ExitProcedureEvent. Its state persists
        /// across Show...Step calls until set again.
        /// </summary>
        public bool ExitActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnDone.Visible = value;
                });
            }
        }
        /// <summary>
        /// Shows or hides the Calibrate button. Like the other visibility setters, it is not reset
        /// when the step panel changes.
        /// </summary>
        public bool CalibrateActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    m_btnCalibrate.Visible = value;
                });
            }
        }
        /// <summary>
        /// Swaps the form's cursor between the wait cursor and the default one. Child controls
        /// without their own cursor take the form's cursor, so the busy cursor covers the whole
        /// window. It does not disable input.
        /// </summary>
        public bool ShowBusyIndicator
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate()
                {
                    // True gives Cursors.WaitCursor. False restores Cursors.Default rather than
                    // any cursor that was in place before.
                    this.Cursor = (value == true) ? Cursors.WaitCursor : Cursors.Default;
                });
            }
        }
        /// <summary>
        /// Closes the window through the same helper route as the other members. This is the only
        /// member here that closes the form; the Done button merely raises an event.
        /// </summary>
        public void CloseProcedure()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
            delegate()
            {
                // Form.Close raises the usual closing events, so closing handlers attached
                // elsewhere still run and may cancel the close.
                Close();
            });
        }
        /// <summary>
        /// Shows the warning panel and hides the other twenty-one. Like every Show...Step method,
        /// it sets all twenty-two panels explicitly rather than hiding only the previous one. That
        /// lets any step follow any other in either direction, and a caller can jump straight here
        /// after any step.
        /// </summary>
        public void ShowWarningStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                // Layout is suspended so the twenty-two visibility changes trigger a single layout
                // pass at ResumeLayout, not one per change.
                this.SuspendLayout();
                // The one panel set true in this method. A panel added to the form later needs a
                // false line in every Show...Step method, or it will stay visible on top of other
                // steps.
                pnlLampReplacementWarning1.Visible = true;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                // ResumeLayout without arguments performs the pending layout at once, so the newly
                // shown panel is arranged before the delegate returns.
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the power-unplug panel and hides the other twenty-one, in the same suspend,
        /// set-all, resume pattern. Buttons keep whatever visibility and enablement were set before
        /// this call.
        /// </summary>
        public void ShowUnplugDeviceStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                // The only true assignment here. The other twenty-one are set false so that
                // whichever step was shown before, including a later one reached by going back,
                // disappears.
                pnlLampReplacementUnplugPower1.Visible = true;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the push-and-rotate panel and hides the other twenty-one.
        /// </summary>
        public void ShowPushInPinsAndRotateStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                // True only for pnlLampReplacementPushAndRotate1.
                pnlLampReplacementPushAndRotate1.Visible = true;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the remove-screws panel (pnlLampReplacementRemoveScrews1) and hides the other
        /// twenty-one. The panel's field name differs from the method's, so search by field when
        /// tracing which step shows which panel.
        /// </summary>
        public void ShowRemoveCoverScrewsStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                // True only for the screws panel. pnlLampReplacementRescrewCover1 is a separate
                // panel shown by ShowAttachCoverScrewsStep.
                pnlLampReplacementRemoveScrews1.Visible = true;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementLowerHead1 and hides the other twenty-one. It is a different
        /// panel from pnlLampReplacementLowerHeadAndVerify1, which only
        /// ShowLowerHeadAndVerifySnapStep reveals.
        /// </summary>
        public void ShowLowerHeadStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                // True only for the lower-head panel.
                pnlLampReplacementLowerHead1.Visible = true;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the remove-cover panel and hides the other twenty-one.
        /// </summary>
        public void ShowRemoveCoverStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                // True only for pnlLampReplacementRemoveCover1.
                pnlLampReplacementRemoveCover1.Visible = true;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the disconnect-wire panel and hides the other twenty-one. Its counterpart panel,
        /// pnlLampReplacementAttachWireConnector1, is shown by ShowConnectWireStep.
        /// </summary>
        public void ShowDisconnectWireStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                // True only for pnlLampReplacementDisconnectWire1.
                pnlLampReplacementDisconnectWire1.Visible = true;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows the remove-retainer-ring panel and hides the other twenty-one. The matching attach
        /// panel is pnlLampReplacementAttachRing1, shown by ShowAttachRetainerRingStep.
        /// </summary>
        public void ShowRemoveRetainerRingStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                // True only for pnlLampReplacementRemoveRetainerRing1.
                pnlLampReplacementRemoveRetainerRing1.Visible = true;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementRemoveOldLamp1, despite the method naming a lamp assembly, and
        /// hides the other twenty-one.
        /// </summary>
        public void ShowRemoveLampAssemblyStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                // True only for the old-lamp panel.
                pnlLampReplacementRemoveOldLamp1.Visible = true;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementRemoveCap1 and hides the other twenty-one.
        /// </summary>
        public void ShowRemoveNewAssemblyCapStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                // True only for the cap panel.
                pnlLampReplacementRemoveCap1.Visible = true;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementInsertNewLamp1 and hides the other twenty-one.
        /// </summary>
        public void ShowInsertNewLampAssemblyStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                // True only for the new-lamp panel.
                pnlLampReplacementInsertNewLamp1.Visible = true;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementAttachRing1 and hides the other twenty-one.
        /// </summary>
        public void ShowAttachRetainerRingStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                // True only for the attach-ring panel.
                pnlLampReplacementAttachRing1.Visible = true;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementAttachWireConnector1 and hides the other twenty-one.
        /// </summary>
        public void ShowConnectWireStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                // True only for the wire-connector panel.
                pnlLampReplacementAttachWireConnector1.Visible = true;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementPutCoverOn1, not a panel named for raising the head, and hides
        /// the other twenty-one. The assignments run in a different order from most Show methods,
        /// with the moulding panel set midway, but all twenty-two are still covered.
        /// </summary>
        public void ShowRaiseHeadStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                // True only for pnlLampReplacementPutCoverOn1. Going by the code, this method is
                // the only route to that panel.
                pnlLampReplacementPutCoverOn1.Visible = true;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementPutMouldingOn1 and hides the other twenty-one, including
        /// pnlLampReplacementPutCoverOn1. It follows the same reordered assignment list as
        /// ShowRaiseHeadStep.
        /// </summary>
        public void ShowPutCoverOnStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                // True only for the moulding panel. This method is the only one that reveals it.
                pnlLampReplacementPutMouldingOn1.Visible = true;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementRescrewCover1 and hides the other twenty-one.
        /// </summary>
        public void ShowAttachCoverScrewsStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                // True only for the rescrew-cover panel.
                pnlLampReplacementRescrewCover1.Visible = true;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementLowerHeadAndVerify1 and hides the other twenty-one, including
        /// the plain lower-head panel.
        /// </summary>
        public void ShowLowerHeadAndVerifySnapStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                // True only for the lower-head-and-verify panel.
                pnlLampReplacementLowerHeadAndVerify1.Visible = true;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementPlugInDevice1 and hides the other twenty-one. The reconnect
        /// button and its event are independent of this panel and must be shown separately.
        /// </summary>
        public void ShowPlugInDeviceStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                // True only for the plug-in panel.
                pnlLampReplacementPlugInDevice1.Visible = true;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementOpenCalTile1 and hides the other twenty-one.
        /// </summary>
        public void ShowOpenCalTileStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                // True only for the calibration-tile panel.
                pnlLampReplacementOpenCalTile1.Visible = true;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementPositionOnTile1 and hides the other twenty-one.
        /// </summary>
        public void ShowPositionHeadOnCrosshairStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                // True only for the position-on-tile panel.
                pnlLampReplacementPositionOnTile1.Visible = true;
                pnlLampReplacementCalibrate1.Visible = false;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementCalibrate1 and hides the other twenty-one. This is the panel the
        /// progress members write to, so progress updates are seen only while this step is
        /// displayed, though they still reach the panel at other times.
        /// </summary>
        public void ShowPerformNewLampCalibrationStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                // True only for the calibration panel.
                pnlLampReplacementCalibrate1.Visible = true;
                pnlLampReplacementComplete1.Visible = false;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Shows pnlLampReplacementComplete1 and hides the other twenty-one. It does not close the
        /// form or change any button; a caller uses ExitActionVisible and CloseProcedure for that.
        /// </summary>
        public void ShowProcedureCompletedStep()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
            delegate()
            {
                this.SuspendLayout();
                pnlLampReplacementWarning1.Visible = false;
                pnlLampReplacementUnplugPower1.Visible = false;
                pnlLampReplacementPushAndRotate1.Visible = false;
                pnlLampReplacementRemoveScrews1.Visible = false;
                pnlLampReplacementLowerHead1.Visible = false;
                pnlLampReplacementRemoveCover1.Visible = false;
                pnlLampReplacementDisconnectWire1.Visible = false;
                pnlLampReplacementRemoveRetainerRing1.Visible = false;
                pnlLampReplacementRemoveOldLamp1.Visible = false;
                pnlLampReplacementRemoveCap1.Visible = false;
                pnlLampReplacementInsertNewLamp1.Visible = false;
                pnlLampReplacementAttachRing1.Visible = false;
                pnlLampReplacementAttachWireConnector1.Visible = false;
                pnlLampReplacementPutCoverOn1.Visible = false;
                pnlLampReplacementRescrewCover1.Visible = false;
                pnlLampReplacementLowerHeadAndVerify1.Visible = false;
                pnlLampReplacementPlugInDevice1.Visible = false;
                pnlLampReplacementOpenCalTile1.Visible = false;
                pnlLampReplacementPositionOnTile1.Visible = false;
                pnlLampReplacementCalibrate1.Visible = false;
                // True only for the completion panel.
                pnlLampReplacementComplete1.Visible = true;
                pnlLampReplacementPutMouldingOn1.Visible = false;
                this.ResumeLayout();
            });
        }
        /// <summary>
        /// Passes the current DoPreviousEvent delegate, which is null when nobody has subscribed,
        /// to GenericEventHandlerHelper.FireEvent. The field is read once at call time, so
        /// subscribers added during the call take effect on the next click.
        /// </summary>
        private void OnPreviousClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(m_doPreviousEvent);
        }
        /// <summary>
        /// Forwards the Calibrate click to CalibrateNewLampEvent subscribers through the same
        /// helper. The view does not disable the button itself while calibration runs; that is left
        /// to EnableCalibrate.
        /// </summary>
        private void OnCalibrateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(m_calibrateNewLampEvent);
        }
        /// <summary>
        /// Forwards the Done click to ExitProcedureEvent subscribers. The window stays open unless
        /// a subscriber calls CloseProcedure.
        /// </summary>
        private void OnDoneClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(m_exitProcedureEvent);
        }
        /// <summary>
        /// Forwards the Next click to DoNextEvent subscribers. No panel changes here; the visible
        /// step changes only when a subscriber calls a Show...Step method.
        /// </summary>
        private void OnNextClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(m_doNextEvent);
        }
        /// <summary>
        /// Forwards the Reconnect click to ReconnectDeviceEvent subscribers. The view changes no
        /// controls and keeps no state in response.
        /// </summary>
        private void OnReconnectClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(m_reconnectDeviceEvent);
        }
    }
}
