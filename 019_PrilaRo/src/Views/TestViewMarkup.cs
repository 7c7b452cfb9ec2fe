using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using NUnit.Framework;

namespace PrilaRo.Views
{
    /// <summary>
    /// Checks every view's .xaml (built into this assembly) against the built view and view-model
    /// classes, read with Mono.Cecil since their WPF base classes don't load under Mono: the
    /// bindings that read the view model name its properties, the names the code-behind looks for
    /// are in the markup, the main menu holds every menu control, and no root attribute uses a
    /// resource its element defines only below it.
    /// </summary>
    [TestFixture]
    public class TestViewMarkup
    {
        private const string XamlResourcePrefix = "Xaml/";
        private static readonly XNamespace XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XNamespace PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string MenuItemBaseName = "WelroLio.UI.Views.ModelReferencingMenuItemBase";

        private DefaultAssemblyResolver _resolver;
        private ModuleDefinition _module;
        private Dictionary<string, XDocument> _markups;
        private HashSet<string> _viewClassNames;

        [OneTimeSetUp]
        public void LoadViews()
        {
            string directory = TestContext.CurrentContext.TestDirectory;
            _resolver = new DefaultAssemblyResolver();
            _resolver.AddSearchDirectory(directory);
            _module = ModuleDefinition.ReadModule(Path.Combine(directory, "PrilaRo.Core.dll"), new ReaderParameters { AssemblyResolver = _resolver });

            _markups = new Dictionary<string, XDocument>();
            Assembly testAssembly = typeof(TestViewMarkup).Assembly;
            foreach (string resourceName in testAssembly.GetManifestResourceNames().Where(name => name.StartsWith(XamlResourcePrefix)))
            {
                using (Stream stream = testAssembly.GetManifestResourceStream(resourceName))
                {
                    _markups.Add(resourceName.Substring(XamlResourcePrefix.Length), XDocument.Load(stream));
                }
            }
            _viewClassNames = new HashSet<string>(_markups.Values.Select(markup => (string)markup.Root.Attribute(XamlNamespace + "Class")));
        }

        [OneTimeTearDown]
        public void CloseViews()
        {
            _module.Dispose();
            _resolver.Dispose();
        }

        [Test]
        public void MainMenuHoldsEveryMenuControl()
        {
            XDocument mainMenu = _markups["Views/MainMenuControl.xaml"];
            HashSet<string> placedTypes = new HashSet<string>(mainMenu.Root.Descendants().Select(element => ClrTypeName(element.Name)).Where(name => name != null));
            List<string> menuControls = _module.Types.Where(type => DerivesFrom(type, MenuItemBaseName)).Select(type => type.FullName).ToList();

            Assert.That(menuControls, Has.Count.EqualTo(9));
            Assert.That(menuControls.Where(name => !placedTypes.Contains(name)), Is.Empty, "menu controls the main menu doesn't hold");
        }

        [Test]
        public void BindingsToTheViewModelNameItsProperties()
        {
            List<string> faults = new List<string>();
            foreach (KeyValuePair<string, XDocument> markup in _markups)
            {
                TypeDefinition view = _module.GetType((string)markup.Value.Root.Attribute(XamlNamespace + "Class"));
                HashSet<string> viewInterfaces = new HashSet<string>();
                AddModuleInterfaces(view, viewInterfaces);
                List<TypeDefinition> viewModels = _module.Types.Where(type => type.IsClass && !type.IsAbstract && IsViewModelOf(type, viewInterfaces)).ToList();

                foreach (string path in TopLevelBindingPaths(markup.Value.Root, true))
                {
                    string member = path.Split('.', '[')[0];
                    foreach (TypeDefinition viewModel in viewModels.Where(viewModel => !HasPublicProperty(viewModel, member)))
                    {
                        faults.Add(String.Format("{0}: {{Binding {1}}} is not a property of {2}", markup.Key, path, viewModel.Name));
                    }
                }
            }

            Assert.That(faults, Is.Empty);
        }

        [Test]
        public void NamesTheCodeBehindUsesAreInTheMarkup()
        {
            List<string> faults = new List<string>();
            foreach (KeyValuePair<string, XDocument> markup in _markups)
            {
                TypeDefinition view = _module.GetType((string)markup.Value.Root.Attribute(XamlNamespace + "Class"));
                HashSet<string> markupNames = new HashSet<string>(NamedElements(markup.Value.Root));
                foreach (string name in NamesUsedByCode(view).Where(name => !markupNames.Contains(name)))
                {
                    faults.Add(String.Format("{0}: no element named {1}", markup.Key, name));
                }
            }

            Assert.That(faults, Is.Empty);
        }

        [Test]
        public void RootAttributesUseNoResourceOfTheirOwnElement()
        {
            List<string> faults = new List<string>();
            foreach (KeyValuePair<string, XDocument> markup in _markups)
            {
                XElement root = markup.Value.Root;
                HashSet<string> ownKeys = new HashSet<string>(root.Elements()
                    .Where(element => element.Name.LocalName.EndsWith(".Resources"))
                    .SelectMany(resources => resources.Descendants())
                    .Select(resource => (string)resource.Attribute(XamlNamespace + "Key"))
                    .Where(key => key != null));
                foreach (XAttribute attribute in root.Attributes())
                {
                    foreach (Match match in Regex.Matches(attribute.Value, @"StaticResource\s+([^\s,}]+)"))
                    {
                        if (ownKeys.Contains(match.Groups[1].Value))
                        {
                            faults.Add(String.Format("{0}: {1} uses {2} before the element's resources define it", markup.Key, attribute.Name.LocalName, match.Groups[1].Value));
                        }
                    }
                }
            }

            Assert.That(faults, Is.Empty);
        }

        /// <summary>
        /// The paths of the bindings whose source is the view's data context: not those in templates,
        /// styles or resources, not those on another view (it binds to its own view model) or below an
        /// element that sets its own data context, and not those naming another source.
        /// </summary>
        private IEnumerable<string> TopLevelBindingPaths(XElement element, bool isRoot)
        {
            if (IsTemplateOrResource(element))
            {
                yield break;
            }
            if (!isRoot && _viewClassNames.Contains(ClrTypeName(element.Name) ?? String.Empty))
            {
                yield break;
            }
            if (element.Name == PresentationNamespace + "Binding")
            {
                string path = (string)element.Attribute("Path");
                if (path != null && element.Attribute("ElementName") == null && element.Attribute("RelativeSource") == null && element.Attribute("Source") == null)
                {
                    yield return path;
                }
                yield break;
            }
            foreach (XAttribute attribute in element.Attributes())
            {
                string path = BindingPath(attribute.Value);
                if (path != null)
                {
                    yield return path;
                }
            }
            if (element.Attribute("DataContext") != null)
            {
                yield break;
            }
            foreach (XElement child in element.Elements())
            {
                foreach (string path in TopLevelBindingPaths(child, false))
                {
                    yield return path;
                }
            }
        }

        private static bool IsTemplateOrResource(XElement element)
        {
            string name = element.Name.LocalName;
            string property = name.Substring(name.IndexOf('.') + 1);
            return property.EndsWith("Template") || property.EndsWith("Style") || property.EndsWith("TemplateSelector")
                   || property == "Resources" || property == "Columns" || property == "View" || property == "Triggers"
                   || name == "ResourceDictionary";
        }

        /// <summary>
        /// The path of a {Binding} markup extension, or null when it has none or names another source.
        /// </summary>
        private static string BindingPath(string value)
        {
            string text = value.Trim();
            if (!text.StartsWith("{Binding ") || !text.EndsWith("}"))
            {
                return null;
            }
            string path = null;
            foreach (string part in SplitOutsideBraces(text.Substring("{Binding ".Length, text.Length - "{Binding ".Length - 1)))
            {
                int equals = part.IndexOf('=');
                string key = equals < 0 ? null : part.Substring(0, equals).Trim();
                if (key == null)
                {
                    path = part.Trim();
                }
                else if (key == "Path")
                {
                    path = part.Substring(equals + 1).Trim();
                }
                else if (key == "ElementName" || key == "RelativeSource" || key == "Source")
                {
                    return null;
                }
            }
            return path;
        }

        private static IEnumerable<string> SplitOutsideBraces(string text)
        {
            int depth = 0;
            StringBuilder part = new StringBuilder();
            foreach (char character in text)
            {
                if (character == ',' && depth == 0)
                {
                    yield return part.ToString();
                    part.Length = 0;
                    continue;
                }
                depth += character == '{' ? 1 : character == '}' ? -1 : 0;
                part.Append(character);
            }
            yield return part.ToString();
        }

        /// <summary>
        /// The names given to elements outside templates, which the view's FindName and fields reach.
        /// </summary>
        private static IEnumerable<string> NamedElements(XElement element)
        {
            if (IsTemplateOrResource(element))
            {
                yield break;
            }
            string name = (string)element.Attribute(XamlNamespace + "Name") ?? (string)element.Attribute("Name");
            if (name != null)
            {
                yield return name;
            }
            foreach (string childName in element.Elements().SelectMany(child => NamedElements(child)))
            {
                yield return childName;
            }
        }

        /// <summary>
        /// Names the view's code looks up: FindName literals of the view and its library base classes,
        /// and fields of the view that its own code reads but only the markup could set.
        /// </summary>
        private IEnumerable<string> NamesUsedByCode(TypeDefinition view)
        {
            HashSet<string> names = new HashSet<string>();
            HashSet<FieldDefinition> readFields = new HashSet<FieldDefinition>();
            HashSet<FieldDefinition> setFields = new HashSet<FieldDefinition>();
            for (TypeDefinition type = view; type != null && IsOwnAssembly(type); type = Resolve(type.BaseType))
            {
                foreach (MethodDefinition method in type.Methods.Where(method => method.HasBody && !IsGeneratedFromMarkup(method)))
                {
                    Instruction previous = null;
                    foreach (Instruction instruction in method.Body.Instructions)
                    {
                        MethodReference called = instruction.Operand as MethodReference;
                        if (called != null && called.Name == "FindName" && previous != null && previous.OpCode == OpCodes.Ldstr)
                        {
                            names.Add((string)previous.Operand);
                        }
                        FieldReference fieldReference = instruction.Operand as FieldReference;
                        FieldDefinition field = type == view && fieldReference != null ? Resolve(fieldReference) : null;
                        if (field != null && field.DeclaringType == view)
                        {
                            // A field whose address is taken (an event's add and remove) may be set there.
                            (instruction.OpCode == OpCodes.Stfld || instruction.OpCode == OpCodes.Ldflda ? setFields : readFields).Add(field);
                        }
                        previous = instruction;
                    }
                }
            }
            names.UnionWith(readFields.Where(field => !field.IsStatic && !setFields.Contains(field)).Select(field => field.Name));
            return names;
        }

        private static bool IsOwnAssembly(TypeDefinition type)
        {
            string assemblyName = type.Module.Assembly.Name.Name;
            return assemblyName == "PrilaRo.Core" || assemblyName == "DigitalBridgeLib";
        }

        private static bool IsGeneratedFromMarkup(MethodDefinition method)
        {
            return method.Name == "InitializeComponent" || method.Name.EndsWith("Connect") || method.Name.EndsWith("CreateDelegate");
        }

        private void AddModuleInterfaces(TypeDefinition type, HashSet<string> interfaces)
        {
            foreach (InterfaceImplementation implementation in type.Interfaces)
            {
                TypeDefinition interfaceType = Resolve(implementation.InterfaceType);
                if (interfaceType != null && interfaceType.Module == _module && interfaces.Add(interfaceType.FullName))
                {
                    AddModuleInterfaces(interfaceType, interfaces);
                }
            }
        }

        /// <summary>
        /// A view model names its view's interface as the type argument of one of its base classes.
        /// </summary>
        private static bool IsViewModelOf(TypeDefinition type, HashSet<string> viewInterfaces)
        {
            for (TypeReference baseType = type.BaseType; baseType != null; )
            {
                GenericInstanceType generic = baseType as GenericInstanceType;
                if (generic != null && generic.GenericArguments.Any(argument => viewInterfaces.Contains(argument.FullName)))
                {
                    return true;
                }
                TypeDefinition definition = Resolve(baseType);
                baseType = definition == null ? null : definition.BaseType;
            }
            return false;
        }

        private static bool HasPublicProperty(TypeDefinition type, string name)
        {
            for (TypeDefinition each = type; each != null; each = Resolve(each.BaseType))
            {
                if (each.Properties.Any(property => property.Name == name && property.GetMethod != null && property.GetMethod.IsPublic))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool DerivesFrom(TypeDefinition type, string baseName)
        {
            for (TypeDefinition each = Resolve(type.BaseType); each != null; each = Resolve(each.BaseType))
            {
                if (each.FullName == baseName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The CLR type an element of a clr-namespace stands for; null for WPF's own elements.
        /// </summary>
        private static string ClrTypeName(XName elementName)
        {
            const string prefix = "clr-namespace:";
            string xmlNamespace = elementName.NamespaceName;
            if (!xmlNamespace.StartsWith(prefix) || elementName.LocalName.Contains("."))
            {
                return null;
            }
            return xmlNamespace.Substring(prefix.Length).Split(';')[0] + "." + elementName.LocalName;
        }

        private static TypeDefinition Resolve(TypeReference type)
        {
            try
            {
                return type == null ? null : type.Resolve();
            }
            catch (AssemblyResolutionException)
            {
                return null;
            }
        }

        private static FieldDefinition Resolve(FieldReference field)
        {
            try
            {
                return field.Resolve();
            }
            catch (AssemblyResolutionException)
            {
                return null;
            }
        }
    }
}
