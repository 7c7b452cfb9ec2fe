using System;

namespace AlraLio.ColorMath
{
    /////////////////////////////////////////////////////////////////////////
	// This exception is thrown when an inner exception is thrown when
	// the color libray is calculating.
	/////////////////////////////////////////////////////////////////////////
    public class ColorLibCalculationException : ApplicationException
    {
        /// <summary>
        /// Takes only a message; no inner exception is kept, so the original error's details must
        /// be folded into the text.
        /// </summary>
        public ColorLibCalculationException(string strMsg)
            : base(strMsg)
        {
        }
    }
}
