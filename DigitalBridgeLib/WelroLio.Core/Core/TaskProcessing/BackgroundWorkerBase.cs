using System;
using System.ComponentModel;
using WelroLio.Core.Utility;

namespace WelroLio.Core.TaskProcessing
{
    /// <summary>
    /// A job run once at a time on a worker thread.
    /// </summary>
    public interface IBackgroundWorkerBase
    {
        bool IsRunning { get; }
        bool WasCancelled { get; }
        /// <summary>Raised (through the delegate helper) after CompleteWork, with the worker.</summary>
        event Action<IBackgroundWorkerBase> WorkComplete;
        /// <summary>Starts the job unless it is running.</summary>
        void BeginRun();
        /// <summary>Asks the running job to stop at its next cancellation check.</summary>
        void BeginCancel();
    }

    /// <summary>
    /// Base of the background jobs: PrepareForRun on the caller's thread, DoWork on a worker
    /// thread (checking CheckCancellation), then CompleteWork and WorkComplete.
    /// </summary>
    public abstract class BackgroundWorkerBase : IBackgroundWorkerBase
    {
        protected readonly IDelegateHelper _delegateHelper;
        private readonly BackgroundWorker _worker;

        public event Action<IBackgroundWorkerBase> WorkComplete;

        protected BackgroundWorkerBase(IDelegateHelper delegateHelper)
        {
            _delegateHelper = delegateHelper;
            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker.DoWork += (sender, e) => DoWork(e);
            _worker.RunWorkerCompleted += OnRunWorkerCompleted;
        }

        public bool IsRunning { get; private set; }
        public bool WasCancelled { get; private set; }

        protected virtual void PrepareForRun()
        {
        }

        protected abstract void DoWork(DoWorkEventArgs e);
        protected virtual void CompleteWork()
        {
        }

        public void BeginRun()
        {
            if (IsRunning)
            {
                return;
            }
            IsRunning = true;
            WasCancelled = false;
            PrepareForRun();
            _worker.RunWorkerAsync();
        }

        public void BeginCancel()
        {
            if (IsRunning)
            {
                _worker.CancelAsync();
            }
        }

        /// <summary>True (and the job marked cancelled) when a cancel was asked for.</summary>
        protected bool CheckCancellation(DoWorkEventArgs e)
        {
            if (_worker.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WasCancelled = e.Cancelled;
            try
            {
                CompleteWork();
            }
            finally
            {
                IsRunning = false;
            }
            _delegateHelper.Invoke(WorkComplete, this);
        }
    }
}
