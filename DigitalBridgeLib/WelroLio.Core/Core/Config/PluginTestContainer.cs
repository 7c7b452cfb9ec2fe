using System;
using System.Reflection;
using Unity;
using Unity.Lifetime;
using Unity.Resolution;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// For the plug-in tests: an injection container set up as the application shell does it,
    /// with this library and one plug-in's assembly registered.
    /// </summary>
    public static class PluginTestContainer
    {
        /// <summary>
        /// The application's container mapping onto Unity 5 (019 holds the application's adapter).
        /// </summary>
        private class UnityImplementation : InjectionLoggingBase, IInjectionContainerImplementation
        {
            private readonly IUnityContainer _container = new UnityContainer();

            public bool IsTypeRegistered<T>() { return _container.IsRegistered<T>(); }
            public bool IsTypeRegistered(Type type) { return _container.IsRegistered(type); }
            public bool RegisterType<TResolveFrom, TResolveTo>(bool registerAsSingleton) where TResolveTo : TResolveFrom { return RegisterType(typeof(TResolveFrom), typeof(TResolveTo), registerAsSingleton); }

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

        /// <summary>
        /// A plain application level with the application's title (which a CxF file names as its creator). Nested, so
        /// that registering this library does not take it for the application's own.
        /// </summary>
        public class AppLevel : AppLevelModelPluginBase
        {
            public override string Title { get { return "PrilaRo"; } }
            public override string SuiteTitle { get { return "PrilaRo"; } }
        }

        private class FanDeckExtension : IDefaultFileExtensionProvider
        {
            public string DefaultSaveExtension { get { return ".deck"; } }
        }

        /// <summary>
        /// A container with this library and the plug-in's assembly registered, and the app-level
        /// model the application shell gives (none when null); the event aggregator is left out, so nothing is
        /// created at registration.
        /// </summary>
        public static InjectionContainer Create(Assembly pluginAssembly, IAppLevelModel appLevelModel)
        {
            InjectionContainer container = new InjectionContainer(new UnityImplementation()) { UseTypeAutoInstantiation = false };
            container.RegisterContainingAssembly();
            container.RegisterAssembly(pluginAssembly);
            container.RegisterSingletonInstance<IAppLevelModel>(appLevelModel);
            container.RegisterSingletonInstance<IEventAggregatorImplementation>(null);
            return container;
        }

        /// <summary>
        /// A container as Create makes it, with the events going through the bus, the application's folders under the
        /// root (TestFolderAppFileUtility) and palettes saved in the application's fan-deck format (.deck).
        /// </summary>
        public static InjectionContainer CreateOverFolder(Assembly pluginAssembly, TestEventBus events, string root)
        {
            InjectionContainer container = Create(pluginAssembly, null);
            container.RegisterSingletonInstance<IEventAggregatorWrapper>(new EventAggregatorWrapper(events));
            container.RegisterSingletonInstance<IAppFileUtility>(new TestFolderAppFileUtility(root));
            container.RegisterSingletonInstance<IDefaultFileExtensionProvider>(new FanDeckExtension());
            return container;
        }
    }
}
