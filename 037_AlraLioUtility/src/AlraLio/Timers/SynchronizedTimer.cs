using System.Timers;
using AlraLio.Utility;

namespace AlraLio.Timers
{
    /// <summary>
    /// A periodic timer whose ticks never overlap: a tick that comes while the previous one still
    /// runs is skipped.
    /// </summary>
    public class SynchronizedTimer
    {
        private readonly Timer m_timer;
        private readonly object m_tickLock = new object();

        public event GenericEventHandler eTick;

        /// <param name="iIntervalMilliseconds">Time between ticks.</param>
        public SynchronizedTimer(int iIntervalMilliseconds)
        {
            m_timer = new Timer(iIntervalMilliseconds);
            m_timer.AutoReset = true;
            m_timer.Elapsed += OnElapsed;
        }

        public virtual void Start()
        {
            m_timer.Start();
        }

        public virtual void Stop()
        {
            m_timer.Stop();
        }

        private void OnElapsed(object sender, ElapsedEventArgs e)
        {
            if (System.Threading.Monitor.TryEnter(m_tickLock))
            {
                try
                {
                    GenericEventHandlerHelper.FireEvent(eTick);
                }
                finally
                {
                    System.Threading.Monitor.Exit(m_tickLock);
                }
            }
        }
    }
}
