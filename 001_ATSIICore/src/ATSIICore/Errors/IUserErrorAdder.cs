namespace ATSIICore.Errors
{
    public interface IUserErrorAdder
    {
        /// <summary>
        /// Overload for an error object that is already built.
        /// </summary>
        void AddUserError(UserError error);

        /// <summary>
        /// This function adds a new UseError
        /// </summary>
        /// <param name="message">The message that should appear in the popup window</param>
        /// <param name="stackTrace">The location in the code where the exception was thrown</param>
        void AddUserError(string message, string stackTrace);
    }
}
