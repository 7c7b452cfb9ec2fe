/*
 * Builds a default target-and-tolerance record for a target color. Tolerances come from stored
 * default settings for the attribute and color type, read inside the caller's transaction. The
 * target value comes from TarTolTargetCalculator, which also receives the paper color.
 */
using System;
using System.Data.SqlClient;

using ATSIICore.DefaultSettings;
using ATSIICore.Targets;

namespace ATSIICore.TargetTolerance
{
	public class DBTarTolGeneratorUtility
	{
		private readonly IDBDefaultSettingsDataSource m_defaultSettingsDS;
		private readonly TarTolTargetCalculator m_tttCalc;

		public DBTarTolGeneratorUtility(IDBDefaultSettingsDataSource defaultSettingsDS, TarTolTargetCalculator tttCalc) 
		{
			if (defaultSettingsDS == null)
			{
				throw new ArgumentNullException("defaultSettingsDS");
			}
			if (tttCalc == null)
			{
				throw new ArgumentNullException("tttCalc");
			}
			m_defaultSettingsDS = defaultSettingsDS;
			m_tttCalc = tttCalc;
		}

		public virtual TarTolData GenerateDefaultTarTol(TargetColor tc, EAttributeType attr, TargetColor paperColor, 
			SqlTransaction sqlTrans)
		{
			if (tc == null)
			{
				throw new ArgumentNullException("tc");
			}
			TarTolData ttData = m_defaultSettingsDS.LoadDefaultTargetTolerance(attr, tc.ColorType, sqlTrans);
			// Overwrites whatever Target the loaded defaults carried.
			ttData.Target = m_tttCalc.GetDefaultTarget(tc, attr, paperColor);
			return ttData;
		}
	}
}
