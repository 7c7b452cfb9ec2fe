namespace AlraLio.UI.Scalable.Form
{
	/// <summary>
	/// Summary description for ISplashScreenSettings.
	/// </summary>
	public interface ISplashScreenSettings
	{
		/// <summary>
		/// Three independent read-only flags; nothing here stops more than one from being true.
		/// </summary>
		bool	BelreroMode
		{
			get;
		}
		bool	CapricornMode
		{
			get;
		}
		bool	DensityOnly
		{
			get;
		}
	}
}
