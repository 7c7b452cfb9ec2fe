using System;
using System.Threading;
using NUnit.Framework;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Utility;

namespace WelroLio.UI.Core
{
    [TestFixture]
    public class TestSingleInstanceArgsChecker
    {
        /// <summary>Main-window activation needs WPF: this dispatcher leaves it out.</summary>
        private class NoWindowDispatcher : IDispatcherWrapper
        {
            public void SafeDispatch(Action action) { }
            public void BeginRunOnMainThread(Action action) { }
            public void BeginRunOnNonMainThread(Action action) { }
        }

        /// <summary>
        /// The first start runs and listens with the app-level plug-in's protocol handler (004); a second start with
        /// x-pcm:CheckForDownloads and one without arguments are refused, and the running one publishes what each asks for.
        /// </summary>
        [Test]
        public void ASecondStartHandsItsLaunchActionToTheRunningOne()
        {
            TestEventBus events = new TestEventBus();
            InjectionContainer container = PluginTestContainer.Create(typeof(SingleInstanceArgsChecker).Assembly, new PluginTestContainer.AppLevel());
            container.RegisterSingletonInstance<IEventAggregatorWrapper>(new EventAggregatorWrapper(events));
            container.RegisterSingletonInstance<IDispatcherWrapper>(new NoWindowDispatcher());

            Assert.IsTrue(container.GetInstance<SingleInstanceArgsChecker>().AllowThisInstanceToStart(new string[0]));
            Assert.IsFalse(container.GetInstance<SingleInstanceArgsChecker>().AllowThisInstanceToStart(new[] { "x-pcm:CheckForDownloads" }));
            Assert.IsTrue(SpinWait.SpinUntil(() => events.PublishedOf<object>().Count == 1, 10000));
            Assert.AreEqual("CheckForDownloadsRequestedEventPayload", events.PublishedOf<object>()[0].GetType().Name);
            Assert.IsFalse(container.GetInstance<SingleInstanceArgsChecker>().AllowThisInstanceToStart(new string[0]));
            Assert.IsTrue(SpinWait.SpinUntil(() => events.PublishedOf<object>().Count == 2, 10000));
            Assert.IsInstanceOf<ShowMainWindowRequestedEventPayload>(events.PublishedOf<object>()[1]);
        }
    }
}
