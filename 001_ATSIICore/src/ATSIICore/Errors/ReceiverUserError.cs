using System.Collections;

namespace ATSIICore.Errors
{
    /// <summary>
    /// provides an abstraction for writing User Errors for a Receiver,
    /// expects a single error loop to be run per wrapper at any given time
    /// </summary>
    public class ReceiverUserError : IErrorBroadcaster, IErrorReporter, IUserErrorAdder, IUserErrorEvent
    {
        /// <summary>
        /// Holds the pending errors until they are broadcast or cleared; entries may be null, since
        /// AddUserError does not check.
        /// </summary>
        private readonly ArrayList m_alErrors;
        private UserErrorEvent m_userErrorEvent;

        /// <summary>
        /// ctor
        /// </summary>
        public ReceiverUserError()
        {
            m_alErrors = new ArrayList();
        }

        #region IErrorBroadcaster Members

        /// <summary>
        /// Broadcasts the errors that have accumulated since the last call
        /// to BroadcastErrors or ClearErrors. The calling class is responsible for
        /// formatting the info for the errors given UserError objects to fire off
        /// </summary>
        /// <param name="bIsScanError">true if error is scan type error</param>
        public void BroadcastErrors(bool bIsScanError)
        {
            // The lock keeps Add and Clear from other callers that also lock from changing the
            // list while it is walked.
            lock (m_alErrors.SyncRoot)
            {
                for (int i = 0; i < m_alErrors.Count; i++)
                {
                    UserError ue = (UserError)m_alErrors[i];
                    // Null entries are skipped silently rather than handed to listeners.
                    if (ue != null)
                    {
                        if (null != m_userErrorEvent)
                        {
                            m_userErrorEvent(ue, bIsScanError);
                        }
                    }
                }
                // The list is cleared inside the same lock, so an error added during the broadcast
                // cannot be lost between sending and clearing.
                ClearErrorsImpl();
            }
        }
        #endregion

        #region IErrorReporter Members
        /// <summary>
        /// called by external class when previous errors should simply be
        /// cleared without writing them to wherever app decides
        /// </summary>
        public void ClearErrors()
        {
            lock (m_alErrors.SyncRoot)
            {
                ClearErrorsImpl();
            }
        }

        /// <summary>
        /// The implementation class for ClearErrors
        /// </summary>
        private void ClearErrorsImpl()
        {
            m_alErrors.Clear();
        }

        /// <summary>
        /// called to determine if there are any errors set up for this
        /// error message reporter
        /// </summary>
        /// <returns></returns>
        public bool HasErrors()
        {
            // Read without the lock, so the answer may already be stale when a broadcast is
            // running.
            return m_alErrors.Count != 0;
        }

        #endregion

        #region IUserErrorAdder Members

        /// <summary>
        /// adds a <see cref="UserError"/> to the underlying object,
        /// to be broadcast at a later date
        /// </summary>
        /// <param name="error"></param>
        public void AddUserError(UserError error)
        {
            // Adds under SyncRoot, so it is serialised with BroadcastErrors and
            // ClearErrors.
            lock (m_alErrors.SyncRoot)
            {
                m_alErrors.Add(error);
            }
        }

        /// <summary>
        /// Convenience method that allows for the adding of UserError without
        /// having to worry about its type
        /// </summary>
        /// <param name="message"></param>
        /// <param name="stackTrace"></param>
        public void AddUserError(string message, string stackTrace)
        {
            AddUserError(new UserError(message, stackTrace));
        }

        #endregion

        #region IUserErrorEvent Members

        /// <summary>
        /// Inherited IUserErrorEvent interface.  Registers <see cref="UserErrorEvent"/>
        /// observers with this interface.
        /// </summary>
        /// <param name="del"><see cref="UserErrorEvent"/> observer method</param>
        public void AddUserErrorEventListener(UserErrorEvent del)
        {
            // Several listeners may be registered; each broadcast error goes to all of them in
            // order.
            m_userErrorEvent += del;
        }

        /// <summary>
        /// Inherited IUserErrorEvent interface.  Unregisters <see cref="UserErrorEvent"/>
        /// observers with this interface.
        /// </summary>
        /// <param name="del"><see cref="UserErrorEvent"/> observer method</param>
        public void RemoveUserErrorEventListener(UserErrorEvent del)
        {
            m_userErrorEvent -= del;
        }

        #endregion
    }

}
