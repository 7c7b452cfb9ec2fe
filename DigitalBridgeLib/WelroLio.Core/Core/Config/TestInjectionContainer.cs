using NUnit.Framework;
using WelroLio.Core.ColorObjectSupport;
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
        public void InjectedSingletonResolvesToOneInstance()
        {
            IFileUtility first = _container.GetInstance<IFileUtility>();

            Assert.IsInstanceOf<FileUtility>(first);
            Assert.AreSame(first, _container.GetInstance<IFileUtility>());
        }

        [Test]
        public void ClassWithoutSingletonAttributeResolvesToNewInstances()
        {
            Assert.AreNotSame(_container.GetInstance<ILogWrapper>(), _container.GetInstance<ILogWrapper>());
        }

        [Test]
        public void ImplementsInjectionInterfaceRegistersTheNamedInterface()
        {
            Assert.IsInstanceOf<LogWrapper>(_container.GetInstance<ILogger>());
        }

        [Test]
        public void ServicesGetTheirDependenciesAndTheContainerItself()
        {
            Assert.IsInstanceOf<ColorFactory>(_container.GetInstance<IColorFactory>());
            Assert.AreSame(_container, _container.GetInstance<IInjectionContainer>());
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
