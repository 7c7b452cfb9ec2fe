/*
 * Panel wrapping a WinForms ProgressBar whose Minimum, Maximum and Step pass straight through,
 * while Value writes go through UpdateValue so they can come from any thread. The inner bar is
 * kept at 0,0 with the panel's size whenever ProgressBarSize is set or Scale runs. Designer setup
 * starts it at Maximum 10 and Step 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
	/// <summary>
	/// Summary description for ScalableProgressBar.
	/// </summary>
	public class ScalableProgressBar : ScalablePanel
	{
		private System.Windows.Forms.ProgressBar m_progressbar;

		public ScalableProgressBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The event wraps UpdateValue as a delegate so it can be handed to Control.Invoke.
			this.m_eUpdateBarValue += new UpdateBarValue( UpdateValue );
		}

		#region ScalableProgressBar Props
		[Category("Layout"),Description("The Size of the Progress Bar")]
		public Size ProgressBarSize
		{
			get
			{
				return this.Size;
			}
			set	
			{
				this.Size = value;

				this.m_progressbar.Size = this.Size;
				this.m_progressbar.Location = new Point( 0, 0);
			}
		}

		public int Minimum
		{
			get
			{
				return m_progressbar.Minimum;
			}
			set
			{
				m_progressbar.Minimum = value;
			}
		}

		public int Maximum
		{
			get
			{
				return m_progressbar.Maximum;
			}
			set
			{
				m_progressbar.Maximum = value;
			}
		}

		public int Step
		{
			get
			{
				return m_progressbar.Step;
			}
			set
			{
				m_progressbar.Step = value;
			}
		}

		public int Value
		{
			get
			{
				return m_progressbar.Value;
			}
			set
			{
				UpdateValue( value );
			}
		}
		#endregion

		delegate void UpdateBarValue( int iVal );
		private event UpdateBarValue m_eUpdateBarValue;

		private void UpdateValue( int iVal )
		{
			if( this.InvokeRequired )
			{
				// Runs the call on the control's UI thread and waits; the re-entered UpdateValue
				// then takes the else branch.
				this.Invoke( m_eUpdateBarValue, new object[]{ iVal });
			}
			else
			{
				m_progressbar.Value = iVal;
			}
		}

		public override void Scale()
		{
			base.Scale ();

			// now process this
			m_progressbar.Size = this.Size;
			m_progressbar.Location = new Point( 0, 0);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScalableProgressBar));
			this.m_progressbar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// m_progressbar
			// 
			this.m_progressbar.AccessibleDescription = resources.GetString("m_progressbar.AccessibleDescription");
			this.m_progressbar.AccessibleName = resources.GetString("m_progressbar.AccessibleName");
			this.m_progressbar.Anchor = ((AnchorStyles)(resources.GetObject("m_progressbar.Anchor")));
			this.m_progressbar.BackgroundImage = ((Image)(resources.GetObject("m_progressbar.BackgroundImage")));
			this.m_progressbar.Dock = ((DockStyle)(resources.GetObject("m_progressbar.Dock")));
			this.m_progressbar.Enabled = ((bool)(resources.GetObject("m_progressbar.Enabled")));
			this.m_progressbar.Font = ((Font)(resources.GetObject("m_progressbar.Font")));
			this.m_progressbar.ImeMode = ((ImeMode)(resources.GetObject("m_progressbar.ImeMode")));
			this.m_progressbar.Location = ((Point)(resources.GetObject("m_progressbar.Location")));
			this.m_progressbar.Maximum = 10;
			this.m_progressbar.Name = "m_progressbar";
			this.m_progressbar.RightToLeft = ((RightToLeft)(resources.GetObject("m_progressbar.RightToLeft")));
			this.m_progressbar.Size = ((Size)(resources.GetObject("m_progressbar.Size")));
			this.m_progressbar.Step = 1;
			this.m_progressbar.TabIndex = ((int)(resources.GetObject("m_progressbar.TabIndex")));
			this.m_progressbar.Text = resources.GetString("m_progressbar.Text");
			this.m_progressbar.Visible = ((bool)(resources.GetObject("m_progressbar.Visible")));
			// 
			// ScalableProgressBar
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_progressbar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((Point)(resources.GetObject("$this.Location")));
			this.Name = "ScalableProgressBar";
			this.RightToLeft = ((RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion
	}
}
