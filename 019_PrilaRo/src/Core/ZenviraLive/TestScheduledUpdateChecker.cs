using System;
using System.Collections.Generic;
using NUnit.Framework;

namespace PrilaRo.Core.ZenviraLive
{
    [TestFixture]
    public class TestScheduledUpdateChecker
    {
        /// <summary>An update processor whose check either is refused or runs until the user chooses.</summary>
        private class UpdateProcessor : IZenviraLiveUpdateProcessor
        {
            public bool StartsRunning;
            public ZenviraLiveUpdateMode RequestedMode;

            public event Action IsRunningChanged;
            public event Action<bool> UserFinishedChoosingUpdates;

            public bool IsRunning { get; private set; }

            public void BeginCheckForUpdates(ZenviraLiveUpdateMode updateMode)
            {
                RequestedMode = updateMode;
                IsRunning = StartsRunning;
            }

            public void BeginDownloadsForMode(ZenviraLiveUpdateMode updateMode, IList<AvailableUpdate> updatesToDownload)
            {
            }

            public void FinishChoosing(bool userChoseUpdates)
            {
                IsRunning = false;
                if (UserFinishedChoosingUpdates != null)
                {
                    UserFinishedChoosingUpdates(userChoseUpdates);
                }
            }
        }

        private UpdateProcessor _updateProcessor;
        private ScheduledUpdateChecker _checker;
        private List<bool> _results;

        [SetUp]
        public void SetUp()
        {
            _updateProcessor = new UpdateProcessor();
            _checker = new ScheduledUpdateChecker(_updateProcessor, null, null, null, null, null);
            _results = new List<bool>();
        }

        [Test]
        public void ScheduledCheckReportsTheUsersChoiceOnce()
        {
            _updateProcessor.StartsRunning = true;

            _checker.BeginChecking(_results.Add);
            _updateProcessor.FinishChoosing(true);
            // A later check (of the main window) is not the scheduled one.
            _updateProcessor.FinishChoosing(false);

            Assert.AreEqual(ZenviraLiveUpdateMode.ScheduledCheck, _updateProcessor.RequestedMode);
            CollectionAssert.AreEqual(new[] { true }, _results);
        }

        [Test]
        public void RefusedCheckReportsNoUpdates()
        {
            _updateProcessor.StartsRunning = false;

            _checker.BeginChecking(_results.Add);

            CollectionAssert.AreEqual(new[] { false }, _results);
        }
    }
}
