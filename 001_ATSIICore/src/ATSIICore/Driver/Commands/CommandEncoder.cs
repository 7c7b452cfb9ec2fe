namespace ATSIICore.Driver.Commands
{
	using System;
	using System.Text;

	/// <summary>
	/// An abstract base-class for all "commands" which used by the ATS
	/// When sending the command, 64Bytes of data will be sent.
	/// This class provides a uniform way by which commands are encoded.	
	/// </summary>
	public abstract class CommandEncoder : ICommandEncoder
	{
		public const ulong COMMAND_ID_STREAM_LENGTH = 64;		
		protected abstract string GetCommand(); 		
		
		protected CommandEncoder()
		{
		}

		/// <summary>
		/// Provides the command in the format expected by Socket.Send
		/// </summary>
		/// <returns>an array of 64 bytes</returns>
		public virtual byte[] GetCommandStream()
		{
			//initializes the Array with all bytes = 0
			byte[] command = new byte[COMMAND_ID_STREAM_LENGTH];
			
			byte[] encodedCommand = Encoding.ASCII.GetBytes(GetCommand());
			encodedCommand.CopyTo(command, 0);
			
			return command;
		}
	}
}
