using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using NUnit.Framework;

namespace PrilaRo
{
    /// <summary>
    /// The start of PrilaRo (025 Bootstrapper.ConfigureContainer, then DalveRix.Initialize) resolves its services
    /// through the injection container. Every service the start, the welcome window and the main window resolve
    /// must have a class that the container registers by its rules, at the time it is resolved. The services are
    /// taken from the built assemblies: each GetInstance&lt;T&gt; of the bootstrapper and the module, each
    /// CreateAndShow...&lt;T&gt; and GetInstance&lt;T&gt; of the application's assemblies, and each singleton created at
    /// registration. Mono has no WPF, so the metadata (Mono.Cecil) is checked by the container's rules.
    /// </summary>
    [TestFixture]
    public class TestDalveRix
    {
        private const string SingletonAttribute = "WelroLio.Core.Config.InjectedSingletonAttribute";
        private const string ImplementsAttribute = "WelroLio.Core.Config.ImplementsInjectionInterfaceAttribute";
        private const string ByDefaultAttribute = "WelroLio.Core.Config.InjectByDefaultUsingAttribute";
        private const string ModelReferencingView = "WelroLio.UI.Models.IModelReferencingView";

        /// <summary>A service to resolve and the registrations made before it is resolved.</summary>
        private class Root
        {
            public TypeReference Type;
            public int RegistrationCount;
            public List<string> Overrides = new List<string>();
            public string Origin;
        }

        private readonly Dictionary<string, KeyValuePair<TypeDefinition, int>> _registrations = new Dictionary<string, KeyValuePair<TypeDefinition, int>>();
        private readonly List<Root> _roots = new List<Root>();
        private readonly HashSet<string> _alwaysResolvable = new HashSet<string>();
        private readonly Dictionary<string, string> _unresolved = new Dictionary<string, string>();
        private DefaultAssemblyResolver _resolver;
        private string _directory;

        private AssemblyDefinition Read(string fileName)
        {
            return AssemblyDefinition.ReadAssembly(Path.Combine(_directory, fileName), new ReaderParameters { AssemblyResolver = _resolver });
        }

        [Test]
        public void EveryServiceOfTheStartHasARegisteredClass()
        {
            _directory = TestContext.CurrentContext.TestDirectory;
            _resolver = new DefaultAssemblyResolver();
            _resolver.AddSearchDirectory(_directory);
            // The .NET Framework reference assemblies (WPF among them) that the build uses.
            string packages = Environment.GetEnvironmentVariable("NUGET_PACKAGES")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".nuget/packages");
            _resolver.AddSearchDirectory(Path.Combine(packages, "microsoft.netframework.referenceassemblies.net48/1.0.3/build/.NETFramework/v4.8"));

            AssemblyDefinition shell = Read("PrilaRo.exe");
            AssemblyDefinition core = Read("PrilaRo.Core.dll");
            AssemblyDefinition library = Read("DigitalBridgeLib.dll");
            AssemblyDefinition appLevelPlugin = Read("WelroLio.PCM.Plugin.Core.dll");

            // UnityBootstrapper.ConfigureContainer (Prism): the module catalog, the region manager, the event aggregator.
            _alwaysResolvable.Add("Unity.IUnityContainer");
            _alwaysResolvable.Add("Microsoft.Practices.Composite.Modularity.IModuleCatalog");
            AssemblyDefinition prism = Read("Microsoft.Practices.Composite.dll");
            RegisterType("Microsoft.Practices.Composite.Regions.IRegionManager", prism.MainModule.GetType("Microsoft.Practices.Composite.Regions.RegionManager"));
            RegisterType("Microsoft.Practices.Composite.Events.IEventAggregator", prism.MainModule.GetType("Microsoft.Practices.Composite.Events.EventAggregator"));
            // The InjectionContainer registers itself.
            _alwaysResolvable.Add("WelroLio.Core.Config.IInjectionContainer");

            // Bootstrapper.ConfigureContainer and DalveRix.RegisterInjectionMetadata, step by step as their code goes.
            TypeDefinition bootstrapper = shell.MainModule.Types.Single(type => type.Name == "Bootstrapper");
            FollowRegistrations(bootstrapper.Methods.Single(method => method.Name == "ConfigureContainer"), core, library);
            AddRoots(new[] { bootstrapper }, "Bootstrapper");
            TypeDefinition module = core.MainModule.GetType("PrilaRo.DalveRix");
            FollowRegistrations(module.Methods.Single(method => method.Name == "RegisterInjectionMetadata"), core, library);
            AddRoot(module, new TypeReference[0], "module");
            AddRoots(new[] { core, library, appLevelPlugin }.SelectMany(assembly => assembly.MainModule.Types), "application");

            foreach (Root root in _roots)
            {
                CanResolve(root.Type, root, new List<string> { root.Origin }, 0);
            }

            Assert.IsEmpty(_unresolved, "Services without a registered class:" + Environment.NewLine
                + string.Join(Environment.NewLine, _unresolved.OrderBy(item => item.Key).Select(item => item.Key + "  (" + item.Value + ")")));
        }

        /// <summary>
        /// The registrations a start method makes, in its order: RegisterType&lt;TFrom, TTo&gt;,
        /// RegisterSingletonInstance&lt;T&gt;, RegisterContainingAssembly (WelroLio.Core, Colorimetry's resource writer,
        /// DigitalBridgeLib), the plug-in loader's LoadSinglePluginInstance&lt;T&gt; (the plug-in assemblies with a class
        /// for T, whose classes it creates), RegisterAssembly(typeof(X).Assembly) and RegisterCallingAssembly, with
        /// the view convention where the method creates one.
        /// </summary>
        private void FollowRegistrations(MethodDefinition method, AssemblyDefinition core, AssemblyDefinition library)
        {
            TypeReference lastToken = null;
            bool useViewConvention = false;
            foreach (Instruction instruction in method.Body.Instructions)
            {
                if (instruction.OpCode.Code == Code.Ldtoken)
                {
                    lastToken = instruction.Operand as TypeReference;
                }
                MethodReference called = instruction.Operand as MethodReference;
                if (called == null)
                {
                    continue;
                }
                GenericInstanceMethod generic = called as GenericInstanceMethod;
                switch (called.Name)
                {
                    case ".ctor":
                        useViewConvention |= called.DeclaringType.Name == "InjectionViewConvention";
                        break;
                    case "RegisterType":
                        if (generic != null && generic.GenericArguments.Count == 2)
                        {
                            RegisterType(generic.GenericArguments[0].FullName, ResolveOrNull(generic.GenericArguments[1]));
                        }
                        break;
                    case "RegisterSingletonInstance":
                        _alwaysResolvable.Add(generic.GenericArguments[0].FullName);
                        break;
                    case "RegisterContainingAssembly":
                        RegisterAssembly(Read("WelroLio.Core.dll"), false);
                        RegisterType("Colorimetry.IResourceWriter", Read("Colorimetry.dll").MainModule.GetType("Colorimetry.ResourceWriter"));
                        RegisterAssembly(library, false);
                        break;
                    case "LoadSinglePluginInstance":
                        LoadPlugins(generic.GenericArguments[0]);
                        break;
                    case "RegisterAssembly":
                        RegisterAssembly(ResolveOrNull(lastToken).Module.Assembly, useViewConvention);
                        useViewConvention = false;
                        break;
                    case "RegisterCallingAssembly":
                        RegisterAssembly(core, useViewConvention);
                        useViewConvention = false;
                        break;
                }
            }
        }

        /// <summary>PluginLoader: each *Plugin*.dll with public classes for the contract registers and creates them.</summary>
        private void LoadPlugins(TypeReference contract)
        {
            foreach (string path in Directory.GetFiles(_directory, "*Plugin*.dll"))
            {
                AssemblyDefinition plugin = Read(Path.GetFileName(path));
                List<TypeDefinition> pluginTypes = plugin.MainModule.Types
                    .Where(type => type.IsClass && type.IsPublic && !type.IsAbstract && GetAllInterfaces(type).Any(item => item.FullName == contract.FullName))
                    .ToList();
                if (pluginTypes.Count > 0)
                {
                    RegisterAssembly(plugin, false);
                }
                foreach (TypeDefinition type in pluginTypes)
                {
                    AddRoot(type, new TypeReference[0], "plug-in loader");
                }
            }
        }

        private bool RegisterType(string key, TypeDefinition classType)
        {
            if (_registrations.ContainsKey(key))
            {
                return false;
            }
            _registrations.Add(key, new KeyValuePair<TypeDefinition, int>(classType, _registrations.Count + 1));
            return true;
        }

        /// <summary>
        /// InjectionContainer.RegisterAssembly: interfaces with [InjectByDefaultUsing]; public, non-abstract classes
        /// for their I+name interface (generic classes for the open interface), the view interface (view
        /// convention) and [ImplementsInjectionInterface] (inherited); then the [InjectedSingleton(AutoInstantiate)]
        /// classes are resolved.
        /// </summary>
        private void RegisterAssembly(AssemblyDefinition assembly, bool useViewConvention)
        {
            List<string> autoInstantiated = new List<string>();
            foreach (TypeDefinition type in assembly.MainModule.Types)
            {
                if (type.IsInterface)
                {
                    CustomAttribute byDefault = type.CustomAttributes.FirstOrDefault(attribute => attribute.AttributeType.FullName == ByDefaultAttribute);
                    if (byDefault != null)
                    {
                        RegisterType(type.FullName, ((TypeReference)byDefault.ConstructorArguments[0].Value).Resolve());
                    }
                    continue;
                }
                if (!type.IsClass || type.IsAbstract || !type.IsPublic || IsDelegateOrValueType(type))
                {
                    continue;
                }

                List<TypeReference> allInterfaces = GetAllInterfaces(type);
                if (type.HasGenericParameters)
                {
                    TypeReference open = allInterfaces.FirstOrDefault(item => item.IsGenericInstance && item.GetElementType().Name == "I" + type.Name);
                    if (open != null)
                    {
                        RegisterType(open.GetElementType().FullName, type);
                    }
                    continue;
                }

                List<string> interfaces = new List<string>();
                TypeReference byName = allInterfaces.FirstOrDefault(item => !item.IsGenericInstance && item.Name == "I" + type.Name);
                if (byName == null && useViewConvention && allInterfaces.Any(item => item.FullName == ModelReferencingView))
                {
                    byName = allInterfaces.FirstOrDefault(item => item.Scope == type.Module && item.Name.EndsWith("View", StringComparison.Ordinal));
                }
                if (byName != null)
                {
                    interfaces.Add(byName.FullName);
                }
                for (TypeDefinition current = type; current != null; current = ResolveOrNull(current.BaseType))
                {
                    foreach (CustomAttribute attribute in current.CustomAttributes.Where(item => item.AttributeType.FullName == ImplementsAttribute))
                    {
                        interfaces.Add(((TypeReference)attribute.ConstructorArguments[0].Value).FullName);
                    }
                }

                bool registered = false;
                foreach (string interfaceName in interfaces)
                {
                    registered |= RegisterType(interfaceName, type);
                }
                CustomAttribute singleton = type.CustomAttributes.FirstOrDefault(attribute => attribute.AttributeType.FullName == SingletonAttribute);
                if (registered && singleton != null && singleton.Properties.Any(property => property.Name == "AutoInstantiate" && (bool)property.Argument.Value))
                {
                    autoInstantiated.Add(interfaces[0]);
                }
            }
            foreach (string interfaceName in autoInstantiated)
            {
                _roots.Add(new Root { Type = _registrations[interfaceName].Key, RegistrationCount = _registrations.Count, Origin = "created at registration of " + interfaceName });
            }
        }

        private void AddRoot(TypeReference type, IEnumerable<TypeReference> overrideTypes, string origin)
        {
            Root root = new Root { Type = type, RegistrationCount = _registrations.Count, Origin = origin };
            root.Overrides.AddRange(overrideTypes.Select(item => item.FullName));
            _roots.Add(root);
        }

        /// <summary>
        /// Each GetInstance&lt;T&gt; / Resolve&lt;T&gt; / CreateAndShow...&lt;T&gt; call in the methods of these types (lambdas
        /// and nested types included).
        /// </summary>
        private void AddRoots(IEnumerable<TypeDefinition> types, string origin)
        {
            foreach (TypeDefinition type in types.SelectMany(WithNestedTypes))
            {
                foreach (MethodDefinition method in type.Methods.Where(item => item.HasBody))
                {
                    foreach (Instruction instruction in method.Body.Instructions)
                    {
                        GenericInstanceMethod called = instruction.Operand as GenericInstanceMethod;
                        if (called == null || (instruction.OpCode.Code != Code.Call && instruction.OpCode.Code != Code.Callvirt))
                        {
                            continue;
                        }
                        // GetInstance<T>, GetInstance<T, TParam...>(params), Resolve<T>; not GetInstance<TParam>(type, param).
                        string name = called.ElementMethod.Name;
                        bool isContainer = (name == "GetInstance" && called.ElementMethod.ReturnType.IsGenericParameter)
                            || (name == "Resolve" && called.DeclaringType.Namespace == "Unity");
                        if ((isContainer || name.StartsWith("CreateAndShow", StringComparison.Ordinal)) && !called.GenericArguments[0].ContainsGenericParameter)
                        {
                            AddRoot(called.GenericArguments[0], isContainer ? called.GenericArguments.Skip(1) : new TypeReference[0],
                                origin + " " + type.Name + "." + method.Name);
                        }
                    }
                }
            }
        }

        private static IEnumerable<TypeDefinition> WithNestedTypes(TypeDefinition type)
        {
            return new[] { type }.Concat(type.NestedTypes.SelectMany(WithNestedTypes));
        }

        /// <summary>
        /// As Unity resolves: a registered type through its class; an unregistered class through its longest
        /// constructor whose parameters look resolvable; Func, Lazy, IEnumerable and arrays are built by Unity.
        /// Records each interface (or value) that nothing resolves, with the chain that needs it.
        /// </summary>
        private bool CanResolve(TypeReference type, Root root, List<string> chain, int depth)
        {
            if (depth > 40 || type.IsGenericParameter || type.IsArray || IsBuiltByUnity(type)
                || _alwaysResolvable.Contains(type.FullName) || root.Overrides.Contains(type.FullName))
            {
                return true;
            }
            TypeDefinition classType = GetRegisteredClass(type, root) ?? ResolveOrNull(type);
            if (classType == null || classType.IsInterface || classType.IsAbstract || IsDelegateOrValueType(classType) || classType.FullName == "System.String")
            {
                if (!_unresolved.ContainsKey(type.FullName))
                {
                    _unresolved.Add(type.FullName, string.Join(" <- ", Enumerable.Reverse(chain)));
                }
                return false;
            }

            List<MethodDefinition> constructors = classType.Methods
                .Where(method => method.IsConstructor && !method.IsStatic && method.IsPublic)
                .OrderByDescending(method => method.Parameters.Count).ToList();
            MethodDefinition constructor = constructors.FirstOrDefault(method => method.Parameters.All(parameter => LooksResolvable(parameter, root)))
                ?? constructors.FirstOrDefault();
            bool resolved = constructor != null;
            if (constructor == null && !_unresolved.ContainsKey(classType.FullName))
            {
                _unresolved.Add(classType.FullName, "no public constructor; " + string.Join(" <- ", Enumerable.Reverse(chain)));
            }
            if (constructor != null && !chain.Contains(classType.Name))
            {
                foreach (ParameterDefinition parameter in constructor.Parameters.Where(item => !item.IsOptional))
                {
                    resolved &= CanResolve(parameter.ParameterType, root, new List<string>(chain) { classType.Name }, depth + 1);
                }
            }
            return resolved;
        }

        /// <summary>Unity's first look at a constructor parameter: registered, or a class it can build.</summary>
        private bool LooksResolvable(ParameterDefinition parameter, Root root)
        {
            TypeReference type = parameter.ParameterType;
            if (parameter.IsOptional || type.IsGenericParameter || type.IsArray || IsBuiltByUnity(type)
                || _alwaysResolvable.Contains(type.FullName) || GetRegisteredClass(type, root) != null
                || root.Overrides.Contains(type.FullName))
            {
                return true;
            }
            TypeDefinition definition = ResolveOrNull(type);
            return definition != null && definition.IsClass && !definition.IsAbstract && !IsDelegateOrValueType(definition) && definition.FullName != "System.String";
        }

        private TypeDefinition GetRegisteredClass(TypeReference type, Root root)
        {
            KeyValuePair<TypeDefinition, int> registration;
            string key = type.IsGenericInstance && !_registrations.ContainsKey(type.FullName) ? type.GetElementType().FullName : type.FullName;
            if (_registrations.TryGetValue(key, out registration) && registration.Value <= root.RegistrationCount)
            {
                return registration.Key;
            }
            return null;
        }

        private static bool IsBuiltByUnity(TypeReference type)
        {
            string name = type.GetElementType().FullName;
            return type.IsGenericInstance && (name == "System.Func`1" || name == "System.Lazy`1" || name == "System.Collections.Generic.IEnumerable`1");
        }

        private static bool IsDelegateOrValueType(TypeDefinition type)
        {
            return type.IsValueType || (type.BaseType != null && type.BaseType.FullName == "System.MulticastDelegate");
        }

        private List<TypeReference> GetAllInterfaces(TypeDefinition type)
        {
            List<TypeReference> interfaces = new List<TypeReference>();
            for (TypeDefinition current = type; current != null; current = ResolveOrNull(current.BaseType))
            {
                foreach (InterfaceImplementation implementation in current.Interfaces)
                {
                    AddInterface(implementation.InterfaceType, interfaces);
                }
            }
            return interfaces;
        }

        private void AddInterface(TypeReference interfaceType, List<TypeReference> interfaces)
        {
            if (interfaces.Any(item => item.FullName == interfaceType.FullName))
            {
                return;
            }
            interfaces.Add(interfaceType);
            TypeDefinition definition = ResolveOrNull(interfaceType);
            if (definition != null)
            {
                foreach (InterfaceImplementation implementation in definition.Interfaces)
                {
                    AddInterface(implementation.InterfaceType, interfaces);
                }
            }
        }

        private static TypeDefinition ResolveOrNull(TypeReference type)
        {
            if (type == null)
            {
                return null;
            }
            try
            {
                return type.Resolve();
            }
            catch (AssemblyResolutionException)
            {
                return null;
            }
        }
    }
}
