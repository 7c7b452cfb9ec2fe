using System;
using System.Globalization;
using System.Threading;

namespace AlraLio.Localization
{
    /// <summary>
    /// Class to set the thread culture based on the custom culture settings.
    /// </summary>
    public class CultureManager
    {
        #region Public methods

        /// <summary>
        /// Sets the application culture.
        /// </summary>
        /// <param name="ci">An instance of CultureInfo.</param>
        public static void SetCurrentCulture(CultureInfo ci)
        {
            if (ci == null)
            {
                throw new ArgumentNullException("ci");
            }

            m_ci = ci;
            SetThreadCulture(m_ci, Thread.CurrentThread);
        }



        /// <summary>
        /// Captured from whichever thread first touches this class, until SetCurrentCulture
        /// replaces it.
        /// </summary>
        static CultureInfo m_ci = CultureInfo.CurrentCulture;

        /// <summary>
        /// Sets the application culture.
        /// </summary>
        /// <param name="ci">An instance of CultureInfo.</param>
        /// <param name="thread">An instance of the thread.</param>
        public static void SetThreadCulture(CultureInfo ci, Thread thread)
        {

            // set the thread culture
            if (!ci.IsNeutralCulture)
                thread.CurrentCulture = ci;

            thread.CurrentUICulture = ci;
        }

        #endregion

        #region Public static properties
        /// <summary>
        /// Queries the application culture.
        /// </summary>
        /// <value>A CultureInfo.</value>
        public static CultureInfo Culture
        {
            get
            {
                return m_ci;
            }

        }
        #endregion
    } // end class
} // end namespace
