using NUnit.Framework;
using WelroLio.Core.Config;
using WelroLio.UI.Core;

namespace PrilaRo.Core.ZenviraLive
{
    [TestFixture]
    public class TestSystemClockWatcher
    {
        /// <summary>
        /// The update processor checks for and downloads ZenviraLIVE updates only while the clock
        /// counts as valid; the clock-state (time-trapper) key can't be read here, so it never does.
        /// </summary>
        [Test]
        public void TheClockNeverCountsAsValid()
        {
            InjectionContainer container = StandInProcess.CreateAppContainer();
            container.RegisterSingletonInstance<IDialogShower>(null);

            Assert.IsFalse(container.GetInstance<ISystemClockWatcher>().CheckIsSystemTimeValid());
        }
    }
}
