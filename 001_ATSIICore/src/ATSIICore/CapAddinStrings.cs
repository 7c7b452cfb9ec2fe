using System.Globalization;
using System.Resources;

namespace ATSIICore
{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), 
		System.Diagnostics.DebuggerNonUserCodeAttribute()]
		
		internal class CapAddinStrings {
				
				private static global::System.Resources.ResourceManager resourceMan;
				
				private static global::System.Globalization.CultureInfo resourceCulture;
				
				internal CapAddinStrings() {
				}
				
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
				internal static global::System.Resources.ResourceManager ResourceManager {
						get {
								if (object.ReferenceEquals(resourceMan, null)) {
										global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ATSIICore.CapAddinStrings", typeof(CapAddinStrings).Assembly);
										resourceMan = temp;
								}
								return resourceMan;
						}
				}
				
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
				internal static global::System.Globalization.CultureInfo Culture {
						get {
								return resourceCulture;
						}
						set {
								resourceCulture = value;
						}
				}
				
				internal static string _3000 {
						get {
								return ResourceManager.GetString("3000", resourceCulture);
						}
				}
				
				internal static string _3001 {
						get {
								return ResourceManager.GetString("3001", resourceCulture);
						}
				}
				
				internal static string _3002 {
						get {
								return ResourceManager.GetString("3002", resourceCulture);
						}
				}
				
				internal static string _3003 {
						get {
								return ResourceManager.GetString("3003", resourceCulture);
						}
				}
				
				internal static string _3004 {
						get {
								return ResourceManager.GetString("3004", resourceCulture);
						}
				}
				
				internal static string _3005 {
						get {
								return ResourceManager.GetString("3005", resourceCulture);
						}
				}
				
				internal static string _3006 {
						get {
								return ResourceManager.GetString("3006", resourceCulture);
						}
				}
				
				internal static string _3007 {
						get {
								return ResourceManager.GetString("3007", resourceCulture);
						}
				}
				
				internal static string _3008 {
						get {
								return ResourceManager.GetString("3008", resourceCulture);
						}
				}
				
				internal static string _3009 {
						get {
								return ResourceManager.GetString("3009", resourceCulture);
						}
				}
				
				internal static string _3010 {
						get {
								return ResourceManager.GetString("3010", resourceCulture);
						}
				}
				
				internal static string _3011 {
						get {
								return ResourceManager.GetString("3011", resourceCulture);
						}
				}
				
				internal static string _3012 {
						get {
								return ResourceManager.GetString("3012", resourceCulture);
						}
				}
				
				internal static string _3013 {
						get {
								return ResourceManager.GetString("3013", resourceCulture);
						}
				}
				
				internal static string _3014 {
						get {
								return ResourceManager.GetString("3014", resourceCulture);
						}
				}
				
				internal static string _3015 {
						get {
								return ResourceManager.GetString("3015", resourceCulture);
						}
				}
				
				internal static string _3016 {
						get {
								return ResourceManager.GetString("3016", resourceCulture);
						}
				}
		}
}
