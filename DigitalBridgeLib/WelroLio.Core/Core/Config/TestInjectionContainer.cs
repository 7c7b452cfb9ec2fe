using NUnit.Framework;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    [TestFixture]
    public class TestInjectionContainer
    {
        private InjectionContainer _container;

        [SetUp]
        public void SetUp()
        {
            // Set up as the application shell does it; no plug-in beside this library.
            _container = PluginTestContainer.Create(typeof(InjectionContainer).Assembly, null);
        }

        [Test]
        public void ClassWithoutSingletonAttributeResolvesToNewInstances()
        {
            Assert.AreNotSame(_container.GetInstance<ILogWrapper>(), _container.GetInstance<ILogWrapper>());
        }

        [Test]
        public void LogWrapperUsesTheRegisteredLogImplementation()
        {
            _container.RegisterType<ILogImplementation, ConsoleLogImplementation>(false);

            Assert.IsTrue(_container.GetInstance<ILogger>().IsDebugEnabled);
            Assert.IsFalse(new LogWrapper(null).IsDebugEnabled);
        }
    }
}
