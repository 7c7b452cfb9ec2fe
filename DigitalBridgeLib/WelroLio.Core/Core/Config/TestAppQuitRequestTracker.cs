using System;
using NUnit.Framework;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    [TestFixture]
    public class TestAppQuitRequestTracker
    {
        private class CountingShutdownHandler : IAppShutdownHandler
        {
            public int ShutdownCount;

            public void Shutdown()
            {
                ShutdownCount++;
            }
        }

        private class CountingEventAggregator : IEventAggregatorWrapper
        {
            public int QuitPayloadCount;

            public void Subscribe<TPayloadType>(Action<TPayloadType> listener) { }
            public void Unsubscribe<TPayloadType>(Action<TPayloadType> listener) { }
            public void Publish<TPayloadType>() { }

            public void Publish<TPayloadType>(TPayloadType payload)
            {
                if (payload is AppQuitRequestedEventPayload)
                {
                    QuitPayloadCount++;
                }
            }
        }

        private CountingShutdownHandler _shutdownHandler;
        private CountingEventAggregator _eventAggregator;
        private AppQuitRequestTracker _tracker;

        [SetUp]
        public void SetUp()
        {
            _shutdownHandler = new CountingShutdownHandler();
            _eventAggregator = new CountingEventAggregator();
            _tracker = new AppQuitRequestTracker(new DelegateHelper(), new LogWrapper(null), _eventAggregator, _shutdownHandler);
        }

        [Test]
        public void QuitRequestShutsTheApplicationDownOnce()
        {
            _tracker.RequestQuit();
            _tracker.RequestQuit();

            Assert.AreEqual(1, _shutdownHandler.ShutdownCount);
        }

        [Test]
        public void QuitWaitsForTheWorkThatSuspendsIt()
        {
            int requestedCount = 0;
            _tracker.AppQuitRequested += () => requestedCount++;
            _tracker.SuspendQuit("download");
            _tracker.SuspendQuit("apply");

            _tracker.RequestQuit();
            _tracker.ResumeQuit("download");

            // The suspending work hears of the request at once, so it can stop.
            Assert.AreEqual(1, requestedCount);
            Assert.AreEqual(1, _eventAggregator.QuitPayloadCount);
            Assert.AreEqual(0, _shutdownHandler.ShutdownCount);

            _tracker.ResumeQuit("apply");

            Assert.AreEqual(1, _shutdownHandler.ShutdownCount);
        }

        [Test]
        public void ResumingWithoutAQuitRequestDoesNotShutDown()
        {
            _tracker.SuspendQuit("download");
            _tracker.ResumeQuit("download");

            Assert.AreEqual(0, _shutdownHandler.ShutdownCount);
        }
    }
}
