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

        [Test]
        public void QuitWaitsForTheWorkThatSuspendsItAndShutsTheApplicationDownOnce()
        {
            CountingShutdownHandler shutdownHandler = new CountingShutdownHandler();
            TestEventBus events = new TestEventBus();
            AppQuitRequestTracker tracker = new AppQuitRequestTracker(new DelegateHelper(), new LogWrapper(null), new EventAggregatorWrapper(events), shutdownHandler);
            int requestedCount = 0;
            tracker.AppQuitRequested += () => requestedCount++;
            tracker.SuspendQuit("download");
            tracker.ResumeQuit("download");
            Assert.AreEqual(0, shutdownHandler.ShutdownCount, "resumed without a quit request");
            tracker.SuspendQuit("download");
            tracker.SuspendQuit("apply");

            tracker.RequestQuit();
            tracker.ResumeQuit("download");

            // The suspending work hears of the request at once, so it can stop.
            Assert.AreEqual(1, requestedCount);
            Assert.AreEqual(1, events.PublishedOf<AppQuitRequestedEventPayload>().Count);
            Assert.AreEqual(0, shutdownHandler.ShutdownCount);

            tracker.ResumeQuit("apply");
            tracker.RequestQuit();

            Assert.AreEqual(1, shutdownHandler.ShutdownCount);
        }
    }
}
