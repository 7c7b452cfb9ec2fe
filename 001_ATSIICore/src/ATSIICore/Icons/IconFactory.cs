using System.Collections;
using System.Drawing;
using System.Reflection;

namespace ATSIICore.Icons
{
	/// <summary>
	/// This class provides static access to all the ATSII icons.  As icons
	/// are requested they are stored in a hashtable, and the same icons are given back to
	/// the client.
	/// </summary>
	/// 
	public class IconFactory
	{
		/// <summary>
		/// This cache is static and shared by every IconFactory instance, so each named icon is
		/// loaded once and the same Icon object is handed to all callers. Callers must not dispose
		/// it.
		/// </summary>
		private static Hashtable sHashNameToIcon;
		static IconFactory ()
		{
			sHashNameToIcon = new Hashtable ();
		} // IconFactory
		
		/// <summary>
		/// The Hashtable is not locked, so concurrent first requests for the same name can race on
		/// Add.
		/// </summary>
		private Icon GetIcon (string strName)
		{
			if (sHashNameToIcon.ContainsKey (strName))
			{
				return ((Icon) sHashNameToIcon[strName]);			
			}
			else
			{
				// Resources are looked up relative to this type's namespace. A renamed namespace
				// or a missing .ico makes the stream null, and the Icon constructor throws.
				Icon icon = new Icon (GetType().Assembly.GetManifestResourceStream (GetType (), strName));
				sHashNameToIcon.Add (strName, icon);
				return (icon);
			}
		} // GetIcon

		public Icon GetTargetProfileIcon ()
		{
			return (GetIcon("Profile.ico"));
		} // GetTargetProfileIcon

		public Icon GetColorBarIcon ()
		{
			return (GetIcon("ColorBar.ico"));
		}

		public Icon GetConfigurationIcon ()
		{
			return (GetIcon("Configuration.ico"));
		} // GetConfigurationIcon

		public Icon GetDatabaseIcon ()
		{
			return (GetIcon("Database.ico"));
		} // GetDatabaseIcon

		public Icon GetEditorsIcon ()
		{
			return (GetIcon("Editors.ico"));
		}

		public Icon GetProjectIcon ()
		{
			return (GetIcon("Job.ico"));		
		}

		public Icon GetPressIcon ()
		{
			return (GetIcon("Press.ico"));
		}

		public Icon GetPressToolIcon ()
		{
			return (GetIcon("PressTool.ico"));
		}

		public Icon GetPressToolOptionsIcon ()
		{
			return (GetIcon("PressToolOptions.ico"));			
		}

		public Icon GetReportingToolIcon ()
		{
			return (GetIcon("ReportingTool.ico"));
		}

		public Icon GetTargetIcon ()
		{
			return (GetIcon("TargetEditor.ico"));			
		}

		public Icon GetTargetLibraryIcon ()
		{
			return (GetIcon("TargetLib.ico"));
		}

		public Icon GetToolCribIcon ()
		{
			return (GetIcon("ToolCrib.ico"));
		}

		public Icon GetOlivierIcon ()
		{
			return (GetIcon("Olivier.ico"));
		}

		public Icon GetIntelliTraxIcon ()
		{
			return (GetIcon("IntelliTrax.ico"));
		}

		public Icon GetAppLauncherIcon ()
		{
			return GetIcon ("Launcher.ico");
		} // GetAppLauncherIcon
	} // public class IconFactory
} // namespace ATSIICore.Icons
