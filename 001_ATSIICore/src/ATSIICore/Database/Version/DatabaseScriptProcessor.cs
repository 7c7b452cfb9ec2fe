/*
 * Runs every script file's full text through the runner, in array order, between a start call and
 * an end call that receives the target version; any failure triggers undo and is rethrown.
 */
using System.IO;

namespace ATSIICore.Database.Version
{
	public class DatabaseScriptProcessor : IDatabaseScriptProcessor
	{
		private IDatabaseScriptRunner m_dbScriptRunner;

		public DatabaseScriptProcessor(IDatabaseScriptRunner dbScriptRunner)
		{
			m_dbScriptRunner = dbScriptRunner;
		}

		public void ProcessScriptFiles(FileInfo[] scriptFiles, int iVersionToProcess)
		{
			// An empty array returns before StartScriptsExecution, so the runner gets no start,
			// end or undo call.
			if(scriptFiles.Length == 0)		//if there are no scripts to execute
				return;

			m_dbScriptRunner.StartScriptsExecution();

			try
			{
				foreach(FileInfo scriptFile in scriptFiles)
				{
					StreamReader sr = scriptFile.OpenText();
					try
					{
						m_dbScriptRunner.RunScript(sr.ReadToEnd());
					}
					finally
					{
						sr.Close();
					}
				}
				m_dbScriptRunner.EndScriptsExecution(iVersionToProcess);
			}
			catch
			{
				// Covers failures from opening, reading or running any script, and from
				// EndScriptsExecution itself.
				m_dbScriptRunner.UndoScriptsExecution();
				throw;
			}
		}
	}
}
