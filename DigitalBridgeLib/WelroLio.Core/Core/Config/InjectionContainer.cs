using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// Container over an <see cref="IInjectionContainerImplementation"/> that registers whole
    /// assemblies by convention: class X for interface IX, [ImplementsInjectionInterface] for other
    /// interfaces, [InjectByDefaultUsing] on interfaces; [InjectedSingleton] classes are shared;
    /// a generic class X&lt;T&gt; for its open interface IX&lt;T&gt;.
    /// It registers itself as <see cref="IInjectionContainer"/>. It is also an
    /// <see cref="IInjectionContainerImplementation"/> for callers that reach the one beneath
    /// through it (the social web service factory).
    /// </summary>
    public class InjectionContainer : IInjectionContainer, IInjectionContainerImplementation
    {
        private readonly IInjectionContainerImplementation _implementation;
        private ILogger _startupLog;

        public InjectionContainer(IInjectionContainerImplementation implementation)
        {
            _implementation = implementation;
            UseTypeAutoInstantiation = true;
            _implementation.RegisterSingletonInstance<IInjectionContainer>(this);
        }

        /// <summary>
        /// The log used while registering, before the logging services can be resolved.
        /// </summary>
        public ILogger StartupLog
        {
            get { return _startupLog; }
            set
            {
                _startupLog = value;
                InjectionLoggingBase loggingImplementation = _implementation as InjectionLoggingBase;
                if (loggingImplementation != null)
                {
                    loggingImplementation.StartupLog = value;
                }
            }
        }

        /// <summary>
        /// When false, [InjectedSingleton(AutoInstantiate = true)] classes are not created at registration.
        /// </summary>
        public bool UseTypeAutoInstantiation { get; set; }

        public T GetInstance<T>()
        {
            return _implementation.GetInstance<T>();
        }

        public T GetInstance<T, TParam>(TParam param1)
        {
            return _implementation.GetInstance<T, TParam>(param1);
        }

        public T GetInstance<T, TParam1, TParam2>(TParam1 param1, TParam2 param2)
        {
            return _implementation.GetInstance<T, TParam1, TParam2>(param1, param2);
        }

        public object GetInstance(Type type)
        {
            return _implementation.GetInstance(type);
        }

        public object GetInstance<TParam>(Type type, TParam param1)
        {
            return _implementation.GetInstance(type, param1);
        }

        public T TryGetInstance<T>()
        {
            return _implementation.TryGetInstance<T>();
        }

        public bool RegisterType<TResolveFrom, TResolveTo>(bool registerAsSingleton) where TResolveTo : TResolveFrom
        {
            return _implementation.RegisterType<TResolveFrom, TResolveTo>(registerAsSingleton);
        }

        public void RegisterSingletonInstance<TResolveFrom>(TResolveFrom instance)
        {
            _implementation.RegisterSingletonInstance(instance);
        }

        public bool IsTypeRegistered<T>()
        {
            return _implementation.IsTypeRegistered<T>();
        }

        public bool IsTypeRegistered(Type type)
        {
            return _implementation.IsTypeRegistered(type);
        }

        public bool RegisterType(Type typeToResolveFrom, Type typeToResolveTo, bool registerAsSingleton)
        {
            return _implementation.RegisterType(typeToResolveFrom, typeToResolveTo, registerAsSingleton);
        }

        public const string UiAssemblyName = "DigitalBridgeLib";

        /// <summary>
        /// Registers the services of this library: WelroLio.Core, the resource reader it uses from
        /// Colorimetry, and DigitalBridgeLib (the WPF part) when it is beside it.
        /// </summary>
        public void RegisterContainingAssembly()
        {
            RegisterAssembly(typeof(InjectionContainer).Assembly);
            _implementation.RegisterType(typeof(Colorimetry.IResourceWriter), typeof(Colorimetry.ResourceWriter), true);

            Assembly uiAssembly;
            try
            {
                uiAssembly = Assembly.Load(UiAssemblyName);
            }
            catch (System.IO.FileNotFoundException)
            {
                LogDebug("{0} not found, its services are not registered", UiAssemblyName);
                return;
            }
            RegisterAssembly(uiAssembly);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterCallingAssembly()
        {
            RegisterAssembly(Assembly.GetCallingAssembly());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterCallingAssembly(IInjectionConvention convention)
        {
            RegisterAssembly(Assembly.GetCallingAssembly(), convention);
        }

        public void RegisterAssembly(Assembly assembly)
        {
            RegisterAssembly(assembly, new InjectionConvention());
        }

        public void RegisterAssembly(Assembly assembly, IInjectionConvention convention)
        {
            LogDebug("Registering assembly {0}", assembly.GetName().Name);
            List<Type> autoInstantiateTypes = new List<Type>();

            foreach (Type type in GetLoadableTypes(assembly))
            {
                if (type.IsInterface)
                {
                    InjectByDefaultUsingAttribute byDefault =
                        (InjectByDefaultUsingAttribute)Attribute.GetCustomAttribute(type, typeof(InjectByDefaultUsingAttribute), false);
                    if (byDefault != null)
                    {
                        _implementation.RegisterType(type, byDefault.ImplementationType, IsSingleton(byDefault.ImplementationType));
                    }
                    continue;
                }

                if (!type.IsClass || type.IsAbstract || !type.IsPublic)
                {
                    continue;
                }

                if (type.IsGenericTypeDefinition)
                {
                    RegisterOpenGenericType(type);
                    continue;
                }

                List<Type> interfaces;
                try
                {
                    interfaces = GetInterfacesToRegister(type, convention);
                }
                catch (TypeLoadException)
                {
                    // A class over a base that can't load (a view under a missing UI framework).
                    LogDebug("Skipping {0}, which can't be loaded", type.FullName);
                    continue;
                }

                bool isSingleton = IsSingleton(type);
                bool registered = false;
                foreach (Type interfaceType in interfaces)
                {
                    registered |= _implementation.RegisterType(interfaceType, type, isSingleton);
                }

                InjectedSingletonAttribute singleton = GetSingletonAttribute(type);
                if (registered && singleton != null && singleton.AutoInstantiate)
                {
                    autoInstantiateTypes.Add(interfaces[0]);
                }
            }

            if (UseTypeAutoInstantiation)
            {
                foreach (Type interfaceType in autoInstantiateTypes)
                {
                    LogDebug("Auto-instantiating {0}", interfaceType.FullName);
                    _implementation.GetInstance(interfaceType);
                }
            }
        }

        private static List<Type> GetInterfacesToRegister(Type type, IInjectionConvention convention)
        {
            List<Type> interfaces = new List<Type>();
            Type conventionInterface = convention.GetConventionInterface(type);
            if (conventionInterface != null)
            {
                interfaces.Add(conventionInterface);
            }
            foreach (ImplementsInjectionInterfaceAttribute implementsAttribute in
                type.GetCustomAttributes(typeof(ImplementsInjectionInterfaceAttribute), true))
            {
                interfaces.Add(implementsAttribute.InterfaceType);
            }
            return interfaces;
        }

        /// <summary>
        /// A generic class X&lt;T&gt; is registered for its open interface IX&lt;T&gt;, so that
        /// each IX&lt;A&gt; resolves to an X&lt;A&gt;.
        /// </summary>
        private void RegisterOpenGenericType(Type type)
        {
            string interfaceName = "I" + type.Name;
            foreach (Type interfaceType in type.GetInterfaces())
            {
                if (interfaceType.IsGenericType && interfaceType.Name == interfaceName)
                {
                    _implementation.RegisterType(interfaceType.GetGenericTypeDefinition(), type, IsSingleton(type));
                    return;
                }
            }
        }

        private static bool IsSingleton(Type type)
        {
            return GetSingletonAttribute(type) != null;
        }

        private static InjectedSingletonAttribute GetSingletonAttribute(Type type)
        {
            return (InjectedSingletonAttribute)Attribute.GetCustomAttribute(type, typeof(InjectedSingletonAttribute), false);
        }

        /// <summary>
        /// Types that cannot be loaded (for example views over a missing UI framework) are skipped.
        /// </summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exc)
            {
                return exc.Types.Where(type => type != null);
            }
        }

        private void LogDebug(string format, params object[] args)
        {
            if (_startupLog != null && _startupLog.IsDebugEnabled)
            {
                _startupLog.DebugFormat(format, args);
            }
        }
    }
}
