using System;

namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for INumericKeyPadShower.
	/// </summary>
	public interface INumericKeyPadShower
	{
		/// <summary>
		/// The starting value is passed as a string, not a number.
		/// </summary>
		NumbericKeyPadShowerResult		ShowDialog(String strVal);
	}
}
