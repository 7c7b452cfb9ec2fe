using System;

namespace AlraLio.UI.Logic
{
	/// <summary>
	/// Summary description for IFloatToStringConvertor.
	/// </summary>
	public interface IFloatToStringConvertor
	{
		/// <summary>
		/// Lets callers swap the number formatting without changing the code that uses it.
		/// </summary>
		String	Convert(float fTarget);
	}
}
