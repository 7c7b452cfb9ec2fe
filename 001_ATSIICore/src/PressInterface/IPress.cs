/*
 * Defines press types and the IPress contract, which holds a press's name, comments, ink units,
 * zone direction and the zone geometry values.
 */
namespace PressInterface
{
	#region Enumerations

	/// <summary>
	/// EPressType
	/// </summary>
	public enum EPressType
	{
		PRESS_NONPERFECTED = 0,
		PRESS_PERFECTING = 1,
		PRESS_SUPER_PERFECTING = 2,
		PRESS_PERFECTING_REVERSE = 3,
		PRESS_MAX = 4
	}

	#endregion Enumerations

	#region Interface Definitions

	public interface IPress
	{
		int PressID
		{
			get;
			set;
		}

		string GetPressName();

		void SetPressName(string strPressName);

		EPressType GetPressType();

		string GetPressComments();

		void SetPressComments(string strComments);

        int GetInkUnits();

        void SetInkUnits(int iNumberOfUnits);
        
		bool UseTopZoneAscending();

		void SetTopZoneAscending(bool ascending);

        double ZoneWidth
        {
            get;
            set;
        }

        double AlleyZoneWidth
        {
            get;
            set;
        }

        /// <summary>
        /// PressSize has only a getter, unlike ZoneWidth and ZoneCount, so callers cannot set it
        /// directly.
        /// </summary>
        double PressSize
        {
            get;
        }

        int ZoneCount
        {
            get;
            set;
        }
    }

	#endregion Interface Definitions
}
