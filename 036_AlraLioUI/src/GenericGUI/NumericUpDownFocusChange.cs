using System;
using System.Windows.Forms;

namespace GenericGUI
{
	/// <summary>
	/// Descendent of NumericUpDown that updates text when control loses focus
	/// </summary>
	public class NumericUpDownFocusChange : NumericUpDown
	{
		/// <summary>
		/// Constructor: register event handler
		/// </summary>
		public NumericUpDownFocusChange()
		{
			// Without this handler, text typed but not yet reformatted would stay as entered after
			// focus moves away.
			this.LostFocus += new System.EventHandler(NumericUpDownFocusChange_LostFocus);
		}

		/// <summary>
		/// Handle losing focus event.
		/// </summary>
		/// <param name="sender">Object sending Message.</param>
		/// <param name="e">EventArgs for the event.</param>
		private void NumericUpDownFocusChange_LostFocus(object sender, EventArgs e)
		{
			UpdateEditText();
		}
	}
}
