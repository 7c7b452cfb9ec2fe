using System.Globalization;
using System.Resources;

namespace ATSIICore
{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), 
		System.Diagnostics.DebuggerNonUserCodeAttribute(), 
		System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		
		internal class EPressTypeStrings {
				
				private static global::System.Resources.ResourceManager resourceMan;
				
				private static global::System.Globalization.CultureInfo resourceCulture;
				
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
				internal EPressTypeStrings() {
				}
				
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
				internal static global::System.Resources.ResourceManager ResourceManager {
						get {
								if (object.ReferenceEquals(resourceMan, null)) {
										global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ATSIICore.EPressTypeStrings", typeof(EPressTypeStrings).Assembly);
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
				
				internal static string PRESS_NONPERFECTED {
						get {
								return ResourceManager.GetString("PRESS_NONPERFECTED", resourceCulture);
						}
				}
				
				internal static string PRESS_PERFECTING {
						get {
								return ResourceManager.GetString("PRESS_PERFECTING", resourceCulture);
						}
				}
				
				internal static string PRESS_PERFECTING_REVERSE {
						get {
								return ResourceManager.GetString("PRESS_PERFECTING_REVERSE", resourceCulture);
						}
				}
				
				internal static string PRESS_SUPER_PERFECTING {
						get {
								return ResourceManager.GetString("PRESS_SUPER_PERFECTING", resourceCulture);
						}
				}
		}
}
