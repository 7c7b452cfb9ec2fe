using System;
using System.Globalization;
using System.Threading;
using AlraLio.Localization;
using AlraLio.UI;

namespace GenericGUI
{
    /// <summary>
    /// UI worker thread.
    /// </summary>
    public class LongTaskWorker
    {
        #region Public events

        /// <summary>
        /// Long task complete delegate
        /// </summary>
        public delegate void LongTaskCompleteDelegate();

        /// <summary>
        /// Long task complete event
        /// </summary>
        public event LongTaskCompleteDelegate eLongTaskCompleteDelegate;

        #endregion

        #region Constructors

        /// <summary>
        /// Both arguments are required; the culture is applied later on whichever thread runs
        /// DoTask.
        /// </summary>
        public LongTaskWorker(ILongTask longTask, CultureInfo ci)
        {
            if (longTask == null) throw new ArgumentNullException("longTask");
            if (ci == null) throw new ArgumentNullException("ci");

            m_longTask = longTask;
            m_ci = ci;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Do it
        /// </summary>
        public void DoTask()
        {
            DoTask(null);
        }

        /// <summary>
        /// Do it
        /// </summary>
        public void DoTask(object obj)
        {
            // DoTask is meant to run on a worker thread, so that thread gets the user's culture
            // before the task runs. Without this, messages and number formats would follow the
            // thread's default culture.
            CultureManager.SetThreadCulture(m_ci, Thread.CurrentThread);

            // Clears any failure left from an earlier run, so BroadcastLastException reports only
            // this run.
            ClearLastException();
            try
            {
                // Any exception is caught and stored rather than thrown, so the worker thread
                // never dies on it. The caller sees it only through BroadcastLastException.
                m_longTask.DoTask(obj);
            }
            catch (Exception ex)
            {
                // Store exception wrapper
                m_ex = new ExceptionWrapper(ex);
            }

            // Send notification
            BroadcastCompleteDelegate();
        }

        /// <summary>
        /// Broadcasts last exception in scope of callee thread
        /// </summary>
        public void BroadcastLastException() { if (m_ex != null) throw m_ex.Exception; }

        #endregion

        #region Private helpers

        /// <summary>
        /// After this, BroadcastLastException does nothing until a new failure is stored.
        /// </summary>
        private void ClearLastException() { m_ex = null; }

        /// <summary>
        /// Broadcast complete
        /// </summary>
        private void BroadcastCompleteDelegate()
        {
            // The handler is copied first, so a subscriber removed between the null check and the
            // call cannot cause a null call.
            LongTaskCompleteDelegate handler = eLongTaskCompleteDelegate;
            if (handler != null)
                handler();
        }

        #endregion

        #region Private members

        private ILongTask m_longTask;
        private ExceptionWrapper m_ex;
        private CultureInfo m_ci;

        #endregion
    }
}
