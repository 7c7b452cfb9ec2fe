using System;
using NUnit.Framework;
using Unity;
using Unity.Lifetime;
using Unity.Resolution;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    [TestFixture]
    public class TestInjectionContainer
    {
        /// <summary>
        /// The same mapping onto Unity 5 as the application's adapter (019), for these tests.
        /// </summary>
        private class UnityImplementation : InjectionLoggingBase, IInjectionContainerImplementation
        {
            private readonly IUnityContainer _container = new UnityContainer();

            public bool IsTypeRegistered<T>() { return _container.IsRegistered<T>(); }
            public bool IsTypeRegistered(Type type) { return _container.IsRegistered(type); }

            public bool RegisterType<TResolveFrom, TResolveTo>(bool registerAsSingleton) where TResolveTo : TResolveFrom
            {
                return RegisterType(typeof(TResolveFrom), typeof(TResolveTo), registerAsSingleton);
            }

            public bool RegisterType(Type typeToResolveFrom, Type typeToResolveTo, bool registerAsSingleton)
            {
                if (IsTypeRegistered(typeToResolveFrom))
                {
                    return false;
                }
                if (registerAsSingleton)
                    _container.RegisterType(typeToResolveFrom, typeToResolveTo, new ContainerControlledLifetimeManager());
                else
                    _container.RegisterType(typeToResolveFrom, typeToResolveTo);
                return true;
            }

            public void RegisterSingletonInstance<TResolveFrom>(TResolveFrom instance) { _container.RegisterInstance(instance, new ContainerControlledLifetimeManager()); }
            public T GetInstance<T>() { return _container.Resolve<T>(); }
            public T GetInstance<T, TParam>(TParam param1) { return _container.Resolve<T>(new DependencyOverride<TParam>(param1)); }
            public T GetInstance<T, TParam1, TParam2>(TParam1 param1, TParam2 param2) { return _container.Resolve<T>(new DependencyOverride<TParam1>(param1), new DependencyOverride<TParam2>(param2)); }
            public object GetInstance(Type type) { return _container.Resolve(type); }
            public object GetInstance<TParam>(Type type, TParam param1) { return _container.Resolve(type, new DependencyOverride<TParam>(param1)); }
            public override T TryGetInstance<T>() { return IsTypeRegistered<T>() ? GetInstance<T>() : default(T); }
        }

        private InjectionContainer _container;

        [SetUp]
        public void SetUp()
        {
            // No event aggregator is registered here, so the listeners the application creates at registration are not.
            _container = new InjectionContainer(new UnityImplementation()) { UseTypeAutoInstantiation = false };
            _container.RegisterContainingAssembly();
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
        public void FirstRegistrationWins()
        {
            Assert.IsFalse(_container.RegisterType<IFileUtility, FileUtility>(false));
            Assert.AreSame(_container.GetInstance<IFileUtility>(), _container.GetInstance<IFileUtility>());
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
