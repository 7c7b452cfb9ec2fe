using System;

namespace ATSIICore
{
	/// <summary>
	/// Base exception for color data errors.
	/// </summary>
	public class ExceptionColorData : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ExceptionColorData"/> class.
		/// </summary>
		public ExceptionColorData()
		{
		}
	}
}
