using System;

namespace ATSIICore
{
    /// <summary>
    /// Signals a colour type that the calling code cannot handle.
    /// </summary>
    public class InvalidColorTypeException : ApplicationException
	{
		public InvalidColorTypeException(string strMessage)
			: base(strMessage)
		{}
	} // End class InvalidColorTypeException
} // End namespace ATSIICore.
