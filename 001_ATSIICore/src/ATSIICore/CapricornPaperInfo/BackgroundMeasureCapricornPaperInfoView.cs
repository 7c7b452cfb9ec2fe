/*
 * Shows a modal progress dialog while a paper measurement runs, without blocking the caller that
 * sets the busy flag. Setting ShowBusyIndicator to true starts a worker thread. That thread builds
 * the dialog, starts a 250 ms timer that advances the progress bar, and shows the dialog on the
 * parent form's thread. Setting it to false clears the flag and, on that same thread, disposes the
 * timer and closes the dialog.
 */
using System;
using System.Windows.Forms;
using GenericGUI;
using System.Threading;
using AlraLio.Utility;

namespace ATSIICore.CapricornPaperInfo
{
	public class BackgroundMeasureCapricornPaperInfoView : IMeasureCapricornPaperInfoView
	{
		private readonly Form parentDlg;

		private DlgWait m_DlgWait;
		private System.Threading.Timer m_timer;
		/// <summary>
		/// Volatile because it is written by the caller and read by the worker thread and the UI
		/// thread.
		/// </summary>
		private volatile bool m_busy;

		public event GenericEventHandler MeasurePaperEvent;

		public event GenericEventHandler CloseDialogEvent;

		public BackgroundMeasureCapricornPaperInfoView(Form parentDlg)
		{
			this.parentDlg = parentDlg;
		}

		public bool MeasurePaperEnabled
		{
			set
			{
			}
		}

		public bool ShowBusyIndicator
		{
			set
			{
				if (value)
				{
					m_busy = true;
					var thread = new Thread(DoShowWaitDialog);
					thread.Start();
				}
				else
				{
					m_busy = false;
					// Marshalled to the parent's thread so the dialog is closed by the thread that
					// showed it.
					SynchronizedInvokeHelper.ExecuteOnCreateThread(parentDlg,
						(MethodInvoker) (() =>
						                 	{
						                 		if (m_timer != null)
						                 		{
						                 			m_timer.Dispose();
						                 		}
						                 		if(m_DlgWait != null)
						                 			m_DlgWait.Close();
						                 	}));
				}
			}
		}

		private void DoShowWaitDialog()
		{
			if (!m_busy)
				return;
			m_DlgWait = new DlgWait();
			m_DlgWait.ShowInTaskbar = false; 
			m_DlgWait.TitleText = ResourceBundleATSIICore.GetResourceBundle().GetString("MEASURING...");

			// A due time of 0 fires the first tick at once, then every 250 ms on a thread-pool
			// thread.
			m_timer = new System.Threading.Timer(OnTimerCallback, null, 0, 250);

			if (parentDlg.InvokeRequired)
				SynchronizedInvokeHelper.ExecuteOnCreateThread(parentDlg, ShowWaitDialogIfBusy);
			else
				ShowWaitDialogIfBusy();
		}

		private void ShowWaitDialogIfBusy()
		{
			// Busy is checked again here because it may have been cleared after the worker
			// started; in that case the timer is stopped and no dialog appears.
			if (m_busy)
				m_DlgWait.ShowDialog(parentDlg);
			else
				m_timer.Dispose();
		}

		private void OnTimerCallback(Object state)
		{
			if(m_DlgWait != null)
				m_DlgWait.IncrementProgressBar();
		}

		public void CloseDialog()
		{
		}
	}
}
