namespace ATSIICore.Jobs
{
	/// <summary>
	/// Summany description for EColorbarLocation
	/// </summary>
	public enum EColorbarLocation
	{
		/// <summary>
		/// COLORBAR_INVALID is -1, so valid locations start at 0.
		/// </summary>
		COLORBAR_INVALID = -1,
		COLORBAR_TRAILING = 0, 
		COLORBAR_GRIPPER
	};
}
