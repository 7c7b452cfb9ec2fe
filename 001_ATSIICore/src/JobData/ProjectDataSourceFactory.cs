/*
 * Builds the project data sources for templates, color-corrected templates, the current job and
 * XML files. Every database-backed source receives its connection from the virtual GetConnection,
 * which by default returns the connection from DataBaseConnectionSingleton. A subclass can
 * therefore redirect all of them by overriding that one method. Each public create method is also
 * virtual, so a subclass can replace the source type it returns. The XML path uses a private
 * nested subclass that only passes its arguments through to XMLProjectDataSource, and it receives
 * no connection.
 */
using System.Collections;
using System.Data.SqlClient;
using ProjectLibrary;
using AlraLio.Utility.DB;

namespace JobData
{
	/// <summary>
	/// Summary description for ProjectDataSourceFactory.
	/// </summary>
	public class ProjectDataSourceFactory
	{
		/// <summary>
		/// Called once per created database source, and each source is handed the result.
		/// </summary>
		protected virtual SqlConnection GetConnection()
		{
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		public virtual ProjectDataSource CreateTemplateProjectDataSource(ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile, ATSIICore.ColorLibrary.ColorDataSourceFactory colorDataSourceFactory, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
            return new DBTemplateProjectDataSource(GetConnection(), configurationSettings, pressToolIniFile, ats2INIFile, colorDataSourceFactory,defaultSystemCalSpaceType);
		}

		public virtual ProjectDataSource CreateTemplateProjectDataSourceColorCorrection(ATSIICore.ColorKeyLABMapper mapper, bool bUseLookupColorsIllumObs, ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile, ATSIICore.ColorLibrary.ColorDataSourceFactory colorDataSourceFactory, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
            return new DBTemplateProjectDataSourceColorCorrection(GetConnection(), mapper, bUseLookupColorsIllumObs,configurationSettings,pressToolIniFile, ats2INIFile, colorDataSourceFactory, defaultSystemCalSpaceType);
		}

		/// <summary>
		/// Adds no behaviour of its own; callers receive it typed as XMLProjectDataSource, so the
		/// nested type never leaves this factory.
		/// </summary>
		private class XMLTemplateProjectDataSource : XMLProjectDataSource
		{
			public XMLTemplateProjectDataSource(string str, ATSIICore.Profiling.IProfilingTargetDataSource profilingTargetDataSource, ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType) : base(str, profilingTargetDataSource, configurationSettings, pressToolIniFile, ats2INIFile, defaultSystemCalSpaceType)
			{			
			}
		}

		/// <summary>
		/// Returns the concrete DBProjectDataSource type rather than ProjectDataSource. The job,
		/// press and ID tables are passed through unchanged.
		/// </summary>
		public virtual DBProjectDataSource CreateCurrentProjectDataSource(string strJobName, int iJobID, int iPressID,
			Hashtable htCoIDs, Hashtable htCbIDs, ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile, ATSIICore.ColorLibrary.ColorDataSourceFactory colorDataSourceFactory, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
			return new DBCurrentProjectDataSource(GetConnection(), strJobName, iJobID, iPressID, htCoIDs, htCbIDs, configurationSettings, pressToolIniFile, ats2INIFile, colorDataSourceFactory, defaultSystemCalSpaceType);
		}
        /// <summary>
        /// Unlike the database sources, this one takes a profiling target source and no color data
        /// source factory.
        /// </summary>
        public virtual XMLProjectDataSource CreateXMLProjectDataSource(string strFileName, ATSIICore.Profiling.IProfilingTargetDataSource profilingTargetDataSource, ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
            return new XMLTemplateProjectDataSource(strFileName, profilingTargetDataSource, configurationSettings, pressToolIniFile, ats2INIFile, defaultSystemCalSpaceType);
		}
	}
}
