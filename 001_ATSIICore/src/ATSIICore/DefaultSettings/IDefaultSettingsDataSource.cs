using System.Data.SqlClient;

namespace ATSIICore.DefaultSettings
{
	/// <summary>
	/// summary : These are the functions for both desktop and serial port to communicate with the database.
	/// </summary>
	public interface IDefaultSettingsDataSource
	{
		/// <summary>
		/// Tint percents are exchanged as a plain int array.
		/// </summary>
		int[] LoadDefaultTintPercents();
		void StoreDefaultTintPercents( int[] arrPercents );
		/// <summary>
		/// Gray balance values are stored separately for each EGrayBalanceType.
		/// </summary>
		GrayBalanceTintValues LoadDefaultGrayBalancePercents( ATSIICore.Targets.EGrayBalanceType eGrayBalanceType );
		void StoreDefaultGrayBalancePercents( GrayBalanceTintValues tGrayBalanceTintValues, ATSIICore.Targets.EGrayBalanceType eGrayBalanceType );
		/// <summary>
		/// Tolerances are keyed by both attribute type and patch type.
		/// </summary>
		ATSIICore.TargetTolerance.TarTolData LoadDefaultTargetTolerance( EAttributeType eAttributeType, ColorBar.EPatchType ePatchType );
		void StoreDefaultTargetTolerance( ATSIICore.TargetTolerance.TarTolData tarTolData, EAttributeType eAttributeType, ColorBar.EPatchType ePatchType );
		/// <summary>
		/// Read-write default used for delta E calculations.
		/// </summary>
		EDeltaECalculation DefaultDeltaECalculation{ get; set; }
	}
}
