/*
 * Passes ShowCopyright true exactly when AUIUtility, given the current application type, reports
 * that this is not a Belrero application; this runs once, at construction.
 */
namespace ATSIICore
{
	using AlraLio.Utility.Application;

	public class CopyriteController
	{
		IAbout m_AboutView;

		public CopyriteController(IAbout aboutView)
		{
			m_AboutView = aboutView;
            ShowAlralioCopyright();
		}

		private void ShowAlralioCopyright()
		{
			m_AboutView.ShowCopyright(!new AUIUtility(new BelreroApplicationLevel(), 
			                                          ApplicationOptions.ApplicationType).IsBelreroApplication());
		}

	}
}
