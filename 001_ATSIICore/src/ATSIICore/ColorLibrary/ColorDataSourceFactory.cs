using System.Data.SqlClient;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.DB;
using ATSIICore.Util;


namespace ATSIICore.ColorLibrary
{
	/// <summary>
	/// Creates color data sources for sample color libraries.
	/// 
	/// Libraries are filtered according to the configuration settings of the application type.
	/// </summary>
	public class ColorDataSourceFactory
	{
		#region members

		protected virtual SqlConnection GetConnection()
		{
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		/// <summary>
		/// Zenvira libraries are filtered out whenever MIF is not enabled for the application type.
		/// </summary>
		protected virtual bool GetFilterZenvira(EApplicationType applicationType)
		{
			return !ConfigurationSettingsFactory.GetConfigurationSettings(applicationType).IsMIFEnabled();
		}

		/// <summary>
		/// ISO libraries are hidden for density-only Belrero setups, or when ISO is disabled.
		/// </summary>
		protected virtual bool ShouldFilterIsoLibraries(EApplicationType applicationType)
		{
			IConfigurationSettings settings = ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);
			return (settings.IsBelreroApplication() && settings.IsDensityOnly()) || (!settings.IsISOEnabled());
		}

		protected virtual bool ShouldFilterG7Libraries(EApplicationType applicationType)
		{
			IConfigurationSettings settings = ConfigurationSettingsFactory.GetConfigurationSettings(applicationType);
			return (!settings.IsG7Enabled());
		}
		#endregion members
		
		/// <summary>
		/// Template libraries always come from the database.
		/// </summary>
		public virtual ColorDataSource CreateTemplateColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType)
		{
			return CreateDBTemplateColorDataSource(illumObs, densityStatus, applicationType);
		}

		public virtual DBColorDataSource CreateDBTemplateColorDataSource(EIllumObs illumObs, 
			EDensityStatus densityStatus, EApplicationType applicationType)
		{
			// The last flag is true only for the EASYTRAX application type.
			return new DBTemplateColorDataSource(GetConnection(), 
				illumObs, 
				densityStatus, GetFilterZenvira(applicationType), 
				ShouldFilterIsoLibraries(applicationType), 
				ShouldFilterG7Libraries(applicationType),
				applicationType == EApplicationType.EASYTRAX);
		}

		public virtual DBColorDataSource CreateCurrentColorDataSource(int iJobID, EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType)
		{
			return new DBCurrentColorDataSource(GetConnection(), illumObs, 
				densityStatus, 
				GetFilterZenvira(applicationType), 
				ShouldFilterIsoLibraries(applicationType),
				ShouldFilterG7Libraries(applicationType),
				iJobID,
				applicationType == EApplicationType.EASYTRAX);
		}
	}
}
