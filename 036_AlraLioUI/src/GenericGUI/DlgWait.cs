/*
 * Shows a fixed-size wait dialog with a progress bar, with its cancel and close controls hidden.
 * Callers call Reset to start the bar, then call IncrementProgressBar repeatedly; the bar runs
 * from 0 to 10 in steps of 1 and then starts again from zero.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Control;

namespace GenericGUI
{
	/// <summary>
	/// The dialog to show that the operation is in progress
	/// </summary>
	public class DlgWait : DlgTemplate
	{
		private AlraLio.UI.Scalable.Control.ScalableProgressBar m_ProgressMeter;

		public DlgWait()
		{
			InitializeComponent();
			
			SetCancelVisible(false);
			SetCloseVisible(false);
			
			HelpButton = false;

			AdjustFormToUsersResolution();
		}

      #region Wait
		/// <summary>
		/// Reset the progress bar
		/// </summary>
		public virtual void Reset()
		{
			m_ProgressMeter.Value = m_ProgressMeter.Minimum;
		}

		/// <summary>
		/// Set the progress bar to the next increment
		/// </summary>
		public virtual void IncrementProgressBar()
		{			
			// Once Value reaches Maximum, the next call sets it back to Minimum without adding
			// Step. With the designer values this gives 0, 1, …, 10, 0, 1, …, so the bar loops
			// instead of going past its range.
			if(m_ProgressMeter.Value>=m_ProgressMeter.Maximum)
			{
				m_ProgressMeter.Value = m_ProgressMeter.Minimum;
				return;
			}

			m_ProgressMeter.Value += m_ProgressMeter.Step;
		}
      #endregion Wait

      #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.m_ProgressMeter = new AlraLio.UI.Scalable.Control.ScalableProgressBar();
         this.SuspendLayout();
         // 
         // m_lblClose
         // 
         this.m_lblClose.Location = new System.Drawing.Point(561, 0);
         this.m_lblClose.Name = "m_lblClose";
         // 
         // m_btnClose
         // 
         this.m_btnClose.Location = new System.Drawing.Point(576, 22);
         this.m_btnClose.Name = "m_btnClose";
         // 
         // m_btnCancel
         // 
         this.m_btnCancel.Location = new System.Drawing.Point(576, 22);
         this.m_btnCancel.Name = "m_btnCancel";
         // 
         // m_lblCancel
         // 
         this.m_lblCancel.Location = new System.Drawing.Point(561, 0);
         this.m_lblCancel.Name = "m_lblCancel";
         // 
         // m_ProgressMeter
         // 
         this.m_ProgressMeter.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.m_ProgressMeter.BackColor = System.Drawing.Color.Transparent;
         this.m_ProgressMeter.BackGroundImageSelected = null;
         this.m_ProgressMeter.BackGroundImageUnSelected = null;
         this.m_ProgressMeter.Location = new System.Drawing.Point(36, 104);
         this.m_ProgressMeter.Maximum = 10;
         this.m_ProgressMeter.Minimum = 0;
         this.m_ProgressMeter.Name = "m_ProgressMeter";
         this.m_ProgressMeter.ProgressBarSize = new System.Drawing.Size(584, 52);
         this.m_ProgressMeter.Selected = false;
         this.m_ProgressMeter.Size = new System.Drawing.Size(584, 52);
         this.m_ProgressMeter.Step = 1;
         this.m_ProgressMeter.TabIndex = 14;
         this.m_ProgressMeter.Value = 0;
         // 
         // DlgWait
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(656, 200);
         this.Controls.Add(this.m_ProgressMeter);
         this.Location = new System.Drawing.Point(0, 0);
         this.Name = "DlgWait";
         this.SizeOfDialog = new System.Drawing.Size(656, 200);
         this.Text = "DIALOG TITLE";
         this.Controls.SetChildIndex(this.m_btnClose, 0);
         this.Controls.SetChildIndex(this.m_lblClose, 0);
         this.Controls.SetChildIndex(this.m_btnCancel, 0);
         this.Controls.SetChildIndex(this.m_lblCancel, 0);
         this.Controls.SetChildIndex(this.m_ProgressMeter, 0);
         this.ResumeLayout(false);

		}
	    #endregion Windows Form Designer generated code
	}
}
