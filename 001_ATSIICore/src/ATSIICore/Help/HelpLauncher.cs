/*
 * Holds a help file location given at construction and passes it to Process.Start whenever
 * LaunchHelp is called.
 */
namespace ATSIICore.Help
{
	/// <summary>
	/// Help launching class.
	/// </summary>
	public class HelpLauncher
	{
		private string m_strHelpFileLocation;

		public HelpLauncher(string strHelpFileLocation)
		{
			m_strHelpFileLocation = strHelpFileLocation;
		}
		public void LaunchHelp()
		{
			System.Diagnostics.Process.Start(m_strHelpFileLocation);
		}
	}
}
