using System;

namespace ATSIICore
{
    /// <summary>
    /// Exception to indicate that the passed in element was not of the correct ElementType required to create the
    /// specific type of attribute.
    /// </summary>
    public class InvalidAttributeTypeException : ApplicationException
    {
        /// <summary>
        /// The message is passed unchanged to ApplicationException.
        /// </summary>
        public InvalidAttributeTypeException(string strMessage) : base(strMessage)
        { }
    }
}
