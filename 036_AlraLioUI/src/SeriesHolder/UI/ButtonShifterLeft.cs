/*
 * Left scroll button that, once plugged to an IShifterLeft, shifts on click when allowed and
 * enables itself only while further left shifts are possible.
 */
using System;

using System.Windows.Forms;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder.Data;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for ButtonShifterLeft.
	/// </summary>
	public class ButtonShifterLeft : BtnScrollLeft
	{
		private IShifterLeft m_Shifter;

		public ButtonShifterLeft() : base()
		{
			this.Text = "<";
		}

		protected override void OnClick(System.EventArgs e)
		{
			//execute shifting
			if( m_Shifter != null && m_Shifter.CanShiftLeft() )
			{
				m_Shifter.ShiftLeft();
			}

			base.OnClick (e);

			//update status
			this.UpdateStatus();
		}

		public void Plug( IShifterLeft shifter )
		{
			m_Shifter = shifter;

			// Refreshes Enabled at once so a newly plugged shifter shows without waiting for a
			// click.
			this.UpdateStatus();
		}

		public void UpdateStatus()
		{
			if( m_Shifter != null )
			{
				this.Enabled = m_Shifter.CanShiftLeft();
			}
		}
	}
}
