/*
 * Right-hand twin of the left shifter button: clicks shift right when the plugged IShifterRight
 * allows it, then Enabled follows CanShiftRight.
 */
using System;

using System.Windows.Forms;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder.Data;

namespace AlraLio.UI.SeriesHolder.UI
{
	/// <summary>
	/// Summary description for ButtonShifterRight.
	/// </summary>
	public class ButtonShifterRight : BtnScrollRight
	{
		private IShifterRight m_Shifter;

		public ButtonShifterRight()
		{
			this.Text = ">";
		}

		public void Plug( IShifterRight shifter )
		{
			// Plugging does not refresh Enabled; call UpdateStatus afterwards to sync it.
			m_Shifter = shifter;
		}

		protected override void OnClick(System.EventArgs e)
		{
			//execute shifting
			if( m_Shifter != null && m_Shifter.CanShiftRight() )
			{
				m_Shifter.ShiftRight();
			}

			base.OnClick (e);

			//update status
			this.UpdateStatus();
		}

		public void UpdateStatus()
		{
			if( m_Shifter != null )
			{
				this.Enabled = m_Shifter.CanShiftRight();
			}
		}
	}
}
