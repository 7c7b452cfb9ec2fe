using System;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Thrown when the IniFileReader instance has not been properly initialized.
    /// </summary>
    public class IniFileReaderNotInitializedException : ApplicationException
    {
        #region Constructors
        /// <summary>
        /// Constructs new instance of this class.
        /// </summary>
        public IniFileReaderNotInitializedException() : base() { }
        #endregion  // Constructors

        #region Properties
        /// <summary>
        /// Returns a message that describes the current exception.
        /// </summary>
        public override string Message 
        { 
            // The message is looked up by its English text in the resource bundle on every read,
            // so the key must stay identical to the bundle entry.
            get { return ResourceBundleAlraLioUtility.GetResourceBundle().
                                   GetString("The IniFileReader instance has not been properly initialized."); } 
        } // Message
        #endregion // Properties
    } // class IniFileReaderNotInitializedException
} // namespace AlraLio.Utility.IniFile
