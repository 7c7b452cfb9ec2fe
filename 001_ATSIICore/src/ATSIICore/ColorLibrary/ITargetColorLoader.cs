namespace ATSIICore.ColorLibrary
{
	using ATSIICore.Targets;

	/// <summary>
	/// A color is identified by its name together with its color group.
	/// </summary>
	public interface ITargetColorLoader
	{
		//Loads a TargetColor by its name and color group
		TargetColor LoadTargetColor(string strColorName, string strColorGroupName);
	}
}
