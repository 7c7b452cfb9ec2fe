namespace ATSIICore.OutputGenerator
{
	/// <summary>
	/// This is a simple container to store the CLFFileWriter instance so that it 
	/// can be accessed from the profiler for performing the CLF generation and export and
	/// from ColorbarEditor making the call to clf generation if needed.  It must be initialized 
	/// first in ATSIIAppTypeSettings.
	/// </summary>
	public class CLFFileWriterContainer
	{
		private ICLFFileWriter m_fileWriter;

		public CLFFileWriterContainer()
		{

		}

		public void Reset(ICLFFileWriter writer)
		{
			m_fileWriter = writer;
		}

		/// <summary>
		/// Does nothing until Reset has supplied a writer, so calls made before initialization are
		/// dropped silently.
		/// </summary>
		public virtual void WriteCLFFile( bool bProcessBackSide )
		{
			if (m_fileWriter != null)
				m_fileWriter.WriteCLFFile(bProcessBackSide);
		}

		/// <summary>
		/// As above, with no writer set this call returns without writing or launching anything.
		/// </summary>
		public virtual void WriteCLFFileIfEnabled(bool launchCLCProcess, bool writeBothPerfectingSides)
		{
			if (m_fileWriter != null)
				m_fileWriter.WriteCLFFileIfEnabled(launchCLCProcess, writeBothPerfectingSides);
		}

	}
}
