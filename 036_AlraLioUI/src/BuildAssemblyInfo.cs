using System.Reflection; 
using System.Resources;
[assembly: AssemblyVersion("1.6.4898.28638")] 
[assembly: AssemblyFileVersion("1.6.4898.28638")] 
[assembly: NeutralResourcesLanguageAttribute("en-GB")]
