/*
 * Supplies the application name and version that other components report, taking both from an
 * assembly's name. Once, during construction, the version gets a service-pack suffix appended when
 * a text file with a fixed name exists. That file is looked for in the application's startup
 * directory, or in a directory the caller passes. Static helpers pick company and product display
 * strings from boolean flags.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlraLio.Utility.Application
{
	public class ApplicationInformation : IApplicationInformation
	{
		public static readonly string SERVICE_PACK_NUMBER_FILE = "ServicePackNumber.txt";
		/// <summary>
		/// Default path. Field initializers run before any constructor body, so this value is in
		/// place before AddServicePack reads it. The directory-taking constructor overwrites it.
		/// </summary>
		private readonly string _servicePackNumberFilePath = string.Concat(System.Windows.Forms.Application.StartupPath, "\\", SERVICE_PACK_NUMBER_FILE);

		private readonly string m_strApplicationName;
		private string m_strApplicationVersion;

		/// <summary>
		/// Finds the assembly that defines the given type and uses that assembly's name and
		/// version.
		/// </summary>
		public ApplicationInformation(Type type) 
			: this(Assembly.GetAssembly(type).GetName())
		{
		}

		public ApplicationInformation(AssemblyName assemblyName)
		{
			m_strApplicationName = assemblyName.Name;
			m_strApplicationVersion = assemblyName.Version.ToString();
			AddServicePack();
		}

		public ApplicationInformation(string servicePackDirectory, AssemblyName assemblyName)
		{
			// Must be assigned before AddServicePack runs, because AddServicePack reads this path.
			_servicePackNumberFilePath = Path.Combine(servicePackDirectory, SERVICE_PACK_NUMBER_FILE);
			m_strApplicationName = assemblyName.Name;
			m_strApplicationVersion = assemblyName.Version.ToString();
			AddServicePack();
		}

		public string ServicePackNumberFilePath
		{
			get
			{
				return _servicePackNumberFilePath;
			}
		}

		public static string GetCompanyName(bool isBelrero)
		{
			return isBelrero ? "Belrero" : "AlraLio";
		}

		/// <summary>
		/// When the first flag is set, the other two flags select one of four names. Otherwise the
		/// density flag is ignored and only the second flag decides.
		/// </summary>
		public static string GetProductName(bool isBelrero, bool isCapricorn, bool isDensityOnly)
		{
			if(isBelrero)
			{
				if(isCapricorn)
				{
					return isDensityOnly
							   ? "PDC-LE"
							   : "PDC-SE";
				}

				return isDensityOnly
						   ? "PDC-LiteII"
						   : "PDC-SII";
			}

			return isCapricorn
					   ? "EasyTrax"
					   : "IntelliTrax";
		}

		private void AddServicePack()
		{
			if (File.Exists(_servicePackNumberFilePath))
			{
				var servicePackNumber = File.ReadAllText(_servicePackNumberFilePath);
				m_strApplicationVersion = string.Format("{0} {1}", m_strApplicationVersion, servicePackNumber);
			}
		}

		#region IApplicationInformation Members

		public string ApplicationName
		{
			get
			{
				// Strips a fixed word from the assembly name in any letter case, so the reported
				// name can differ from the assembly name.
				return Regex.Replace(m_strApplicationName, "intellitrax", "", RegexOptions.IgnoreCase);
			}
		}

		public string ApplicationVersion
		{
			get 
			{ 
				return m_strApplicationVersion; 
			}
		}

		#endregion
	}
}
