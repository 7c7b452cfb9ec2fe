using System;
using System.Reflection;
using System.Threading;
using AlraLio.Localization;
using AlraLio.Threading;

namespace AlraLio.Utility {
    /// <summary>
    /// This class buids an instance of the given type. If the type does not have a 
    /// default constructor we fail.
    /// 
    /// This class is useful when attemping to hide the cost of constructing certain
    /// dialogs.
    /// </summary>
    public class TypeConstructorFactory : IDisposable {
        private ConstructorInfo m_ci;
        protected Thread m_th;
        protected string m_thName;
        private SynchronizedBoolean m_bInitialized;
        private object m_obj;
        private Exception m_buildException;

        public TypeConstructorFactory(Type type) {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            // Accepts a public or non-public parameterless instance constructor.
            m_ci = type.GetConstructor(
                          BindingFlags.Instance
                        | BindingFlags.Public
                        | BindingFlags.NonPublic,
                          null,
                          CallingConventions.HasThis,
                          new Type[0],
                          null);

            if (m_ci == null) {
                throw new ArgumentException("Type must have a default constructor.");
            }

            // The thread name includes the type so background build threads can be told apart.
            m_thName = string.Format("TypeConstructorFactoryThread [{0}]", type.ToString());
            m_bInitialized = new SynchronizedBoolean(false);
        }

        public virtual void Initialize() {
            // Only the first call starts a build; later calls do nothing.
            if (m_bInitialized.TurnFalseToTrue()) {
                BuildNewObject();
            }
        }

        protected virtual void BuildNewObject() {
            m_th = ThreadUtility.CreateAndStartThread(
                        new ThreadStart(this.Build),
                        this.m_thName,
                        ThreadPriority.BelowNormal);
        }

        /// <summary>
        /// Blocks until the background build finishes. If it failed, the constructor is run again
        /// on the calling thread so the exception surfaces here. A fresh object is then always
        /// started in the background for the next call.
        /// </summary>
        public virtual object GetCreatedType() {
            Initialize();
            m_th.Join();

            try {
                if (m_buildException != null) {
                    BuildImpl();
                }

                return m_obj;
            }
            finally {
                BuildNewObject();
            }
        }

        private void BuildImpl() {
            m_obj = m_ci.Invoke(null);
            DoExtraConfiguration(m_obj);
        }

        protected void Build() {
            m_buildException = null;
            try {
                BuildImpl();
            }
            catch (Exception ex) {
                // Exceptions from ConstructorInfo.Invoke come wrapped in
                // TargetInvocationException, so the inner exception is kept when present.
                if (ex.InnerException != null) {
                    m_buildException = ex.InnerException;
                }
                else {
                    m_buildException = ex;
                }
            }
        }

        protected virtual void DoExtraConfiguration(object obj) {
        }

        /// <summary>
        /// Waits for any pending background build so it does not outlive the factory.
        /// </summary>
        public void Dispose() {
            if (m_th != null) {
                m_th.Join();
            }
        }
    }

    /// <summary>
    /// Create an instance of a type on a thread with the correct culture
    /// </summary>
    public class TypeConstructorFactoryCultureSpecific : TypeConstructorFactory {
        #region Construction
        public TypeConstructorFactoryCultureSpecific(Type type)
            : base(type) {
        }
        #endregion

        /// <summary>
        /// As base, but ensure that the culture and UI culture of the thread are
        /// equal to those of the calling thread (taken from CultureManager).
        /// </summary>
        protected override void BuildNewObject() {
            // The culture is passed so the object is built with the caller's culture.
            m_th = ThreadUtilityLocalCulture.CreateAndStartThread(
                        new ThreadStart(this.Build),
                        this.m_thName,
                        ThreadPriority.BelowNormal,
                        CultureManager.Culture);
        }
    }
}
