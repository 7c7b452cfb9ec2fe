/*
 * A NumericUpDown that leaves the text alone while it has focus, and refreshes it only when
 * unfocused or while stepping.
 */
using System.Windows.Forms;

namespace ColorBarEditor
{
	public class NumericUpDownKeyListening : System.Windows.Forms.NumericUpDown
	{
		private bool m_bDown;
		private bool m_bUp;

		public NumericUpDownKeyListening()
		{
			m_bDown = false;
			m_bUp = false;
		}

		protected override void UpdateEditText()
		{
			// The flags are true only inside the button overrides, so arrow steps still redraw the
			// new value.
			if ( (Focused == false) || m_bDown || m_bUp )
			{
				base.UpdateEditText();
			}
		}

		public override void DownButton()
		{
			m_bDown = true;
			base.DownButton();
			m_bDown = false;
		}

		public override void UpButton()
		{
			m_bUp = true;
			base.UpButton();
			m_bUp = false;
		}
	}
}
