using System.Collections.Generic;

namespace ATSIICore.Sheets
{
	/// <summary>
	/// Encapsulates all the values relating to an AveragedCalculationItem.
	/// Basically a Map of ZoneNumber to value, where value is one of the TargetValue enum types. (pcm, dg, etc...)
	/// and the type of the object being calculated. (Gray, Ink, Substrate, Opacity)
	/// </summary>
	public class AveragedCalculationItem : IAveragedCalculationItem
	{
		private readonly EAttributeType _attributeType;
		private readonly ColorKey _colorKey;
		private IDictionary<int, AverageCalculatedValue> m_mapZoneToAttribute;

		/// <summary>
		/// Ctor 
		/// </summary>
		public AveragedCalculationItem(EAttributeType attributeType, ColorKey ck)
		{
			_attributeType = attributeType;
			_colorKey = ck;
			m_mapZoneToAttribute = new Dictionary<int, AverageCalculatedValue>();
		}

		protected AveragedCalculationItem()
		{
		}

		public EAttributeType EAttributeType
		{
			get { return _attributeType; }
		}

		public ColorKey ColorKey
		{
			get { return _colorKey; }
		}

		/// <summary>
		/// Throws when the protected constructor was used and Reset has not been called yet.
		/// </summary>
		public IDictionary<int, AverageCalculatedValue> ZoneToAttributeMap
		{
			get
			{
				if (m_mapZoneToAttribute == null)
				{
					throw new System.ApplicationException("Map was not yet created.");
				}
				return m_mapZoneToAttribute;
			}
		}

		#region Public methods

		/// <summary>
		/// Resets all results
		/// </summary>
		public virtual void Reset()
		{
			m_mapZoneToAttribute = new Dictionary<int, AverageCalculatedValue>();
		}

		/// <summary>
		/// Notifies us a new calc value was calculated.
		/// </summary>
		public void NewCalculatedZoneEvent(int iZoneNumber, AverageCalculatedValue acv)
		{
			// Overwrites any value already stored for this zone.
			ZoneToAttributeMap[iZoneNumber] = acv;
		}

		/// <summary>
		/// Stores null so the zone is recorded as calculated but without a value.
		/// </summary>
		public void NewCalculatedNullZoneEvent(int iZoneNumber)
		{
			NewCalculatedZoneEvent(iZoneNumber, null);
		}

		#endregion
	}
}
