using System;
using System.Collections.Generic;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>What the application asks for at start-up.</summary>
    public enum LaunchActions
    {
        ShowApplication,
        CheckForDownloads
    }

    /// <summary>Contract of the PCM protocol handlers (BasePcmAppProtocolHandler).</summary>
    public interface IBasePcmAppProtocolHandler
    {
        string ProtocolName { get; }
        string PipeName { get; }
        void HandleNewInstanceStarted(LaunchActions launchAction);
        void HandleExistingInstanceNotified(LaunchActions launchAction);
    }

    /// <summary>
    /// Quitting the application, held back while some work (named by a source) suspends it.
    /// </summary>
    public interface IAppQuitRequestTracker
    {
        /// <summary>
        /// Raised when a quit is asked for, so that work in progress can stop; the application ends
        /// once no work suspends the quit.
        /// </summary>
        event Action AppQuitRequested;
        bool WasQuitRequested { get; }
        /// <summary>Asks to quit; while suspended, the quit waits for the last ResumeQuit.</summary>
        void RequestQuit();
        /// <summary>RequestQuit on a worker thread.</summary>
        void BeginRequestQuit();
        void SuspendQuit(string source);
        void ResumeQuit(string source);
    }

    /// <summary>
    /// Ends the application (the host program's shutdown).
    /// </summary>
    public interface IAppShutdownHandler
    {
        void Shutdown();
    }

    [InjectedSingleton]
    public class AppQuitRequestTracker : IAppQuitRequestTracker
    {
        private readonly IDelegateHelper _delegateHelper;
        private readonly ILogger _logger;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IAppShutdownHandler _appShutdownHandler;
        private readonly List<string> _suspendSources = new List<string>();
        private bool _isShuttingDown;

        public event Action AppQuitRequested;

        public AppQuitRequestTracker(IDelegateHelper delegateHelper, ILogger logger, IEventAggregatorWrapper eventAggregator,
            IAppShutdownHandler appShutdownHandler)
        {
            _delegateHelper = delegateHelper;
            _logger = logger;
            _eventAggregator = eventAggregator;
            _appShutdownHandler = appShutdownHandler;
        }

        public bool WasQuitRequested { get; private set; }

        public void RequestQuit()
        {
            lock (_suspendSources)
            {
                WasQuitRequested = true;
            }
            // The work that suspends the quit hears of it here and stops, then resumes the quit.
            _delegateHelper.Invoke(AppQuitRequested);
            _eventAggregator.Publish(new AppQuitRequestedEventPayload());
            ShutdownUnlessSuspended();
        }

        public void BeginRequestQuit()
        {
            _delegateHelper.BeginInvoke(RequestQuit);
        }

        public void SuspendQuit(string source)
        {
            lock (_suspendSources)
            {
                _suspendSources.Add(source);
            }
        }

        public void ResumeQuit(string source)
        {
            lock (_suspendSources)
            {
                _suspendSources.Remove(source);
            }
            ShutdownUnlessSuspended();
        }

        /// <summary>
        /// Ends the application once, when a quit was requested and no work suspends it.
        /// </summary>
        private void ShutdownUnlessSuspended()
        {
            lock (_suspendSources)
            {
                if (!WasQuitRequested || _isShuttingDown)
                {
                    return;
                }
                if (_suspendSources.Count > 0)
                {
                    _logger.InfoFormat("Quit requested, waiting for {0}", string.Join(", ", _suspendSources));
                    return;
                }
                _isShuttingDown = true;
            }
            _logger.Info("Quitting the application");
            _appShutdownHandler.Shutdown();
        }
    }
}
