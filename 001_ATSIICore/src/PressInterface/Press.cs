using System;

namespace PressInterface
{
	[Serializable]
	public class Press: IPress
	{
		#region data members
		protected string m_strPressName;
		protected EPressType m_ePressType;
		protected bool m_bUseTopZoneAscending;
		protected double m_dZoneWidth;
		protected double m_dAlleyZoneWidth;
		protected int m_iNumberOfZones;
		protected string m_strComments;
		protected int m_iInkUnits;
		/// <summary>
		/// -1 until an id is assigned.
		/// </summary>
		protected int m_iPressID = -1;
		#endregion data members

		#region ctor
		/// <summary>
		/// ctor to be used by pressInterface to create a press.
		/// </summary>
		/// <param name="strPressName"></param>
		/// <param name="strComments"></param>
		/// <param name="ePressType"></param>
		/// <param name="iInkUnits"></param>
		/// <param name="dZoneWidth">The width of a regular zone</param>
		/// <param name="dAlleyZoneWidth">The width of alley zone, if not applicable can specify the same as dZoneWidth</param>
		/// <param name="iNumberOfZones"></param>
		/// <param name="bUseTopZoneAscending"></param>
		internal Press(String strPressName, String strComments, EPressType ePressType, int iInkUnits, double dZoneWidth, 
			double dAlleyZoneWidth, int iNumberOfZones, bool bUseTopZoneAscending)
		{
			m_strPressName = strPressName;
			m_ePressType = ePressType;
			m_bUseTopZoneAscending = bUseTopZoneAscending;
			m_dZoneWidth = dZoneWidth;
			m_dAlleyZoneWidth = dAlleyZoneWidth;
			m_iNumberOfZones = iNumberOfZones;
			m_iInkUnits = iInkUnits;

			m_strComments = strComments;
		}

		protected Press()
		{

		}
		#endregion ctor


		#region public properties
		public int PressID
		{
			get
			{
				return m_iPressID;
			}
			set
			{
				m_iPressID = value;
			}
		}
		#endregion public properties

		#region abstract method implementations
		public String GetPressName()
		{
			return m_strPressName;
		}

		public virtual void SetPressName(String strPressName)
		{
			m_strPressName = strPressName;
		}

		public virtual EPressType GetPressType () 
		{ 
			return m_ePressType;
		}

		public String GetPressComments ()
		{
			return m_strComments ;
		}

		public void SetPressComments (String strComments) 
		{ 
			m_strComments = strComments;
		}

		public virtual int GetInkUnits()
		{
			return m_iInkUnits;
		}

		public virtual void SetInkUnits(int iNumberOfUnits)
		{
			m_iInkUnits = iNumberOfUnits;
		}

		public virtual bool UseTopZoneAscending()
		{
			return m_bUseTopZoneAscending;
		}

		public void SetTopZoneAscending (bool b)
		{
			m_bUseTopZoneAscending = b;
		}

		public virtual double ZoneWidth
		{
			get
			{
				return m_dZoneWidth;
			}
			set
			{
				m_dZoneWidth = value;
			}
		}

		public virtual double AlleyZoneWidth
		{
			get
			{
				return m_dAlleyZoneWidth;
			}
			set
			{
				m_dAlleyZoneWidth = value;
			}
		}

		/// <summary>
		/// The two outer zones are alley zones. Example: 10 zones, alley 40, zone 32.5 gives 2*40 +
		/// 8*32.5 = 340. With two or fewer zones all are alley zones.
		/// </summary>
		public virtual double PressSize
		{
			get
			{
				int iTotalZoneCount = ZoneCount;
				if(iTotalZoneCount <= 2)
				{
					return iTotalZoneCount * AlleyZoneWidth;
				}
				else
				{
					return 2* AlleyZoneWidth + (iTotalZoneCount -2) * ZoneWidth;
				}
			}
		}

		public virtual int ZoneCount
		{
			get
			{
				return m_iNumberOfZones;
			}
			set
			{
				m_iNumberOfZones = value;
			}
		}

		#endregion abstract method implementations

		/// <summary>
		/// Every press type other than PRESS_NONPERFECTED counts as perfected.
		/// </summary>
		public static bool IsPerfectedPress(EPressType ePressType)
		{
			return (ePressType != EPressType.PRESS_NONPERFECTED);
		}
	}

	/// <summary>
	/// A perfected press has the added, capability of having zone
	/// control on the bottom of the press as well.
	/// </summary>
	public class PressSuperPerfected : Press
	{
		protected bool m_bUseBottomZoneAscending;

		/// <summary>
		/// To be used only by PressInterface.
		/// </summary>
		/// <param name="strPressName"></param>
		/// <param name="strComments"></param>
		/// <param name="ePressType"></param>
		/// <param name="iInkUnits"></param>
		/// <param name="dZoneWidth"></param>
		/// <param name="dAlleyZoneWidth"></param>
		/// <param name="iNumberOfZone"></param>
		/// <param name="bUseTopZoneAscending"></param>
		/// <param name="bUseBottomZoneAscending"></param>
		internal PressSuperPerfected (String strPressName, String strComments, EPressType ePressType,
			int iInkUnits,
			double dZoneWidth, double dAlleyZoneWidth, int iNumberOfZone, bool bUseTopZoneAscending, bool bUseBottomZoneAscending) : 
			base (strPressName, strComments, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth, 
			iNumberOfZone, bUseTopZoneAscending)
		{
			m_bUseBottomZoneAscending = bUseBottomZoneAscending;
		}

		protected PressSuperPerfected()
		{

		}

		/// <summary>
		/// Returns true if the bottom of the press goes one way, false otherwise.
		/// </summary>
		public bool UseBottomZoneAscending()
		{
			return m_bUseBottomZoneAscending;
		}

		public void SetBottomZoneAscending (bool bUseBottomZoneAscending)
		{
			m_bUseBottomZoneAscending = bUseBottomZoneAscending; 
		}
	}

	/// <summary>
	/// Derives from PressSuperPerfected, so it carries bottom zone direction as well as the tumbler
	/// location.
	/// </summary>
	public class PressPerfected : PressSuperPerfected
	{
		protected int m_iTumblerLocation;

		internal PressPerfected (String strPressName, String strComments, EPressType ePressType, 
			int iInkUnits,
			double dZoneWidth, double dAlleyZoneWidth, int iNumberOfZone, bool bUseTopZoneAscending, bool bUseBottomZoneAscending, int iTumblerLocation) :
			base (strPressName, strComments, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth, 
			iNumberOfZone, bUseTopZoneAscending, bUseBottomZoneAscending)
		{
			m_iTumblerLocation = iTumblerLocation;
		}

		protected PressPerfected()
		{

		}

		public virtual int TumblerLocation
		{
			get
			{
				return m_iTumblerLocation;
			}
			set
			{
				m_iTumblerLocation = value;
			}
		}
		

	}
}
