namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for EScreenResolution.
	/// </summary>
	public enum EScreenResolution
	{
		/// <summary>
		/// The real resolutions come first in ascending size; RES_INVALID is always last.
		/// </summary>
		RES_800X600,
		RES_1024X768,
		RES_1152X864,
        RES_1280X1024,
        RES_1400X1050,
		RES_1600X1200,
        RES_1920x1200,
        RES_INVALID
	}
}
