namespace ATSIICore.Driver.Commands
{
	/// <summary>
	/// SimpleCommandEncoder is a command encoder used for commands such as Quit or
	/// Release because they do not have any data
	/// </summary>
	public class SimpleCommandEncoder : CommandEncoder
	{
		/// <summary>
		/// The command string is fixed at construction and carries no data.
		/// </summary>
		private string m_command = null;

		public SimpleCommandEncoder(string command) : base()
		{
			m_command = command;
		}

		protected override string GetCommand()
		{
			// Returned as given, including null.
			return m_command;
		}
	}
}
