/*
 * Shows a paper-measuring dialog with a message label, a Measure button and the base dialog's
 * cancel button. Clicking Measure raises MeasurePaperEvent, and the base dialog's cancel or close
 * raises CloseDialogEvent. A caller drives the dialog through the setters. Setting
 * ShowBusyIndicator to true starts a worker thread that builds a wait dialog, whose progress bar a
 * timer advances, and shows it modally on the form's thread. Setting it to false tears the wait
 * dialog down on the form's thread. The flag, dialog and timer are shared between those threads
 * under m_waitLock.
 */
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;
using System.Drawing;
using System;
using System.Data;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI;
using GenericGUI;
using System.Threading;

namespace ATSIICore.CapricornPaperInfo
{
	public class MeasureCapricornPaperInfoView : DlgTemplate, IMeasureCapricornPaperInfoView
	{
		#region EVENTS
		public event GenericEventHandler MeasurePaperEvent;
		public event GenericEventHandler CloseDialogEvent;
		#endregion EVENTS

		#region VARIABLES
		private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel1;
		private AlraLio.UI.Scalable.Control.ScalableLabel scalableLabel2;
		private BtnKeyDoubleWidthGray m_btnMeasure;
		private System.Threading.Timer m_timer;
		private DlgWait m_DlgWait;
		/// <summary>
		/// Guards m_busyShown, m_DlgWait and m_timer between the worker thread that builds the wait
		/// dialog and the form thread that removes it.
		/// </summary>
		private readonly object m_waitLock = new object();
		private bool m_busyShown;

		#endregion VARIABLES

		#region CONSTRUCTORS
		/// <summary>
		/// Constructor.
		/// </summary>
		public MeasureCapricornPaperInfoView()
		{
			InitializeComponent();
			this.TitleText = ResourceBundleATSIICore.GetResourceBundle().GetString("MEASURE PAPER");
			scalableLabel1.TextAlign = ContentAlignment.TopLeft;
			scalableLabel2.TextAlign = ContentAlignment.TopLeft;
			// Cancel and close both go to one handler, so CloseDialogEvent listeners see the same
			// event whichever way the dialog ended.
			this.eOnCancelEvent += new OnCancelEvent(this.OnDialogClosedEvent);
			this.eOnCloseEvent += new OnCloseEvent(this.OnDialogClosedEvent);
			// adjust the form according to the user's resolution
			this.AdjustFormToUsersResolution();
		}

		public MeasureCapricornPaperInfoView(string reasonForPaperMsg)
		{
			InitializeComponent();
			scalableLabel2.Text = reasonForPaperMsg;
			this.TitleText = ResourceBundleATSIICore.GetResourceBundle().GetString("MEASURE PAPER");
			scalableLabel1.TextAlign = ContentAlignment.TopLeft;
			scalableLabel2.TextAlign = ContentAlignment.TopLeft;
			this.eOnCancelEvent += new OnCancelEvent(this.OnDialogClosedEvent);
			this.eOnCloseEvent += new OnCloseEvent(this.OnDialogClosedEvent);
			// adjust the form according to the user's resolution
			this.AdjustFormToUsersResolution();
		}

		#endregion CONSTRUCTORS

		#region MEMBERS

		#region EVENTHANDLERS

		#region REMOTING
		private void OnDialogClosedEvent()
		{
			GenericEventHandlerHelper.FireEvent(CloseDialogEvent);
		}
		#endregion REMOTING

		#region ONMEASUREPAPERCLICKED
		/// <summary>
		/// When Measure is clicked - let us tell everyone.
		/// </summary>
		/// <param name="sender"> Event caller. </param>
		/// <param name="e"> </param>
		private void OnMeasurePaperClicked(object sender, System.EventArgs e)
		{
			// Clears the button's selected look before listeners run.
			m_btnMeasure.Selected = false;
			GenericEventHandlerHelper.FireEvent(MeasurePaperEvent);
		}
		#endregion ONMEASUREPAPERCLICKED

		private void DoShowWaitDialog()
		{
			lock (m_waitLock)
			{
				// If the indicator was switched off before this thread got the lock, nothing is
				// built, so a late thread cannot open a wait dialog that has already been hidden.
				if (!m_busyShown)
				{
					return;
				}
				m_DlgWait = new DlgWait();
				m_DlgWait.ShowInTaskbar = false;
				m_DlgWait.TitleText = ResourceBundleATSIICore.GetResourceBundle().GetString("MEASURING...");
				// Starts at once and then fires every 250 ms on a thread-pool thread to advance
				// the wait dialog's progress bar.
				m_timer = new System.Threading.Timer(OnTimerCallback, null, 0, 250);
			}
			if (this.InvokeRequired)
			{
				// ShowDialog blocks the form's thread until the wait dialog is closed. The flag
				// and dialog are checked again because the hide path may have run since the lock
				// was released.
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { DlgWait dlg = m_DlgWait; if (m_busyShown && dlg != null) dlg.ShowDialog(this); });
			}
			else
			{
				DlgWait dlg = m_DlgWait;
				if (m_busyShown && dlg != null)
				{
					dlg.ShowDialog(this);
				}
			}
		}

		private void OnTimerCallback(object state)
		{
			// Skips once the hide path has set the dialog to null.
			if (m_DlgWait != null)
			{
				m_DlgWait.IncrementProgressBar();
			}
		}

		public void CloseDialog()
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this.Close(); });
		}

		#endregion EVENTHANDLERS

		#region INTERFACE METHODS
		#endregion INTERFACE METHODS

		public bool MeasurePaperEnabled
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate {this.m_btnMeasure.Enabled = value; });
			}
		}

		public bool ShowBusyIndicator
		{
			set
			{
				if (value)
				{
					lock (m_waitLock)
					{
						m_busyShown = true;
					}
					// A separate thread builds the wait dialog, so the setter returns immediately.
					System.Threading.Thread ta = new System.Threading.Thread(DoShowWaitDialog);
					ta.Start();
				}
				else
				{
					// Runs on the form's thread under the lock. The flag is cleared first so a
					// pending DoShowWaitDialog does nothing, then the timer and dialog are
					// disposed, closed and nulled.
					SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { lock (m_waitLock) { m_busyShown = false; if (m_timer != null) m_timer.Dispose();  if (m_DlgWait != null) m_DlgWait.Close(); m_timer = null; m_DlgWait = null; } });
				}

			}
		}
		#endregion MEMBERS

		#region Windows Form Designer generated code
		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureCapricornPaperInfoView));
			this.m_btnMeasure = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
			this.scalableLabel1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.scalableLabel2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.SuspendLayout();
			// 
			// m_lblClose
			// 
			resources.ApplyResources(this.m_lblClose, "m_lblClose");
			// 
			// m_btnClose
			// 
			resources.ApplyResources(this.m_btnClose, "m_btnClose");
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			// 
			// m_lblCancel
			// 
			resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
			// 
			// m_btnMeasure
			// 
			resources.ApplyResources(this.m_btnMeasure, "m_btnMeasure");
			this.m_btnMeasure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_btnMeasure.Icon = null;
			this.m_btnMeasure.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnMeasure.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnMeasure.InActive = false;
			this.m_btnMeasure.Name = "m_btnMeasure";
			this.m_btnMeasure.Selected = false;
			this.m_btnMeasure.TextVerticalCentered = true;
			this.m_btnMeasure.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnMeasure.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
			this.m_btnMeasure.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
			this.m_btnMeasure.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
			this.m_btnMeasure.Click += new System.EventHandler(this.OnMeasurePaperClicked);
			//
			//scalableLabel1
			//
			resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
			this.scalableLabel1.BackColor = System.Drawing.Color.Transparent;
			this.scalableLabel1.BorderColor = System.Drawing.Color.Red;
			this.scalableLabel1.CausesValidation = false;
			this.scalableLabel1.ForeColor = System.Drawing.Color.Black;
			this.scalableLabel1.Name = "scalableLabel1";
			this.scalableLabel1.PaintBorder = false;
			this.scalableLabel1.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
			this.scalableLabel1.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
			//
			//scalableLabel2
			//
			resources.ApplyResources(this.scalableLabel2, "scalableLabel2");
			this.scalableLabel2.BackColor = System.Drawing.Color.Transparent;
			this.scalableLabel2.BorderColor = System.Drawing.Color.Red;
			this.scalableLabel2.CausesValidation = false;
			this.scalableLabel2.ForeColor = System.Drawing.Color.Black;
			this.scalableLabel2.Name = "scalableLabel2";
			this.scalableLabel2.PaintBorder = false;
			this.scalableLabel2.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
			this.scalableLabel2.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
			//MeasureCapricornPaperInfoView
			// 
			this.CancelMode = true;
			resources.ApplyResources(this, "$this");
			this.CloseMode = false;
			this.Controls.Add(this.scalableLabel2);
			this.Controls.Add(this.scalableLabel1);
			this.Controls.Add(this.m_btnMeasure);
			this.Name = "MeasureCapricornPaperInfoView";
			this.ShowIcon = false;
			this.SizeOfDialog = new System.Drawing.Size(650, 500);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_lblClose, 0);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_lblCancel, 0);
			this.Controls.SetChildIndex(this.m_btnMeasure, 0);
			this.Controls.SetChildIndex(this.scalableLabel1, 0);
			this.Controls.SetChildIndex(this.scalableLabel2, 0);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
