using System;

namespace CxFLoader
{
    /// <summary>
    /// Carries a code, for example eOutOfSpace, so callers can react without parsing the message.
    /// </summary>
    public class ColorLibraryException : Exception
    {
        public enum Code
        {
            eUndefinedError,
            eOutOfSpace
        }

        private Code errorCode;

        #region Constructors

        /// <summary>
        /// Construct a Exception with a user defined message to be passed up to
        /// the user.
        /// </summary>
        /// <param name="errorCode">The error code</param>
        /// <param name="what">The message</param>
        public ColorLibraryException(Code errorCode, string what) : base(what)
        {
            this.errorCode = errorCode;
        }

        #endregion

        /// <summary>
        /// Gets the error code
        /// </summary>
        public Code ErrorCode
        {
            get { return this.errorCode; }
        }
    }

}
