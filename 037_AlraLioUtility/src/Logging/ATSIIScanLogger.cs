using System;
using System.IO;

namespace AlraLio.Utility.Logging
{
	/// <summary>
	/// Summary description for Logger.
	/// </summary>
	public class ATSIIScanLogger
	{
		private const String LOGGER_EXTENSION = ".log";	

		/// <summary>
		/// The logger starts off, so InitStreamWriter opens no file here.
		/// </summary>
		static ATSIIScanLogger()
		{
			try
			{
				_isLoggerOn = false;
				_scanNumber = 0;
				_loggerDirectory = string.Empty;
				_loggerFileName = "AtsiiLogger";
				InitStreamWriter();
			}
			catch(Exception)
			{
			}
		}

		private static bool _isLoggerOn;
		private static int _scanNumber;
		private static StreamWriter _streamWriter;
		private static string _loggerDirectory;
		private static string _loggerFileName;

		/// <summary>
		/// This is the "master switch" that controls the behaviour of Logging.
		/// Only after this is enabled, actual logging will take place.
		/// </summary>
		/// <param name="directory">The name of the directory.</param>
		/// <param name="strLoggerFileName">The base name of the log file.</param>
		public static void TurnOnLogger(string directory, string strLoggerFileName)
		{
			try
			{
				// The flag must be set before InitStreamWriter, which only opens a file while
				// logging is on.
				_isLoggerOn = true;
				_loggerDirectory = directory;
				_loggerFileName = strLoggerFileName;
				InitStreamWriter();
				LogEvent("Logger Turned On");
			}
			catch(Exception)
			{
			}
		}

		public static void TurnOffLogger()
		{
			try
			{
				_isLoggerOn = false;
				CloseStreamWriter();
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Resets the scan number.
		/// </summary>
		public static void ResetLogger()
		{
			try
			{
				// The next file name carries suffix 1 rather than having no number.
				_scanNumber = 1;
				InitStreamWriter();
			}
			catch(Exception)
			{
			}
		}

		/// <summary> Increments the variable that keeps track of num of scans.</summary>
		public static void NewScan()
		{
			try
			{
				if (!_isLoggerOn)
					return;

				// Each scan writes to its own file. Example: scan 3 goes to "AtsiiLogger3.log".
				_scanNumber ++;
				InitStreamWriter();

				LogEvent("---Measure Begin---");
			}
			catch(Exception)
			{
			}
		}

		/// <summary> Logs an event.</summary>
		public static void LogEvent(string strMessage)
		{
			try
			{
				if ( ! _isLoggerOn )
					return;
							
				string strFormattedMessage = GetDateTimeStamp() + strMessage;
				if (_streamWriter != null)
				{
					_streamWriter.WriteLine( strFormattedMessage );
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary> Logs warnings.</summary>
		public static void LogWarning(string strMessage)
		{
			try
			{
				if (!_isLoggerOn)
					return;
							
				string strFormattedMessage = GetDateTimeStamp() + "~~WARNING~~:  " + strMessage;
				if (_streamWriter != null)
				{
					_streamWriter.WriteLine(strFormattedMessage);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary> Logs an exception with an error message.</summary>
		public static void LogException(string strMessage, Exception e)
		{
			try
			{
				if (!_isLoggerOn)
					return;
							
				// The exception text is flushed at once; ordinary events stay buffered until
				// FlushLogger is called.
				string strFormattedMessage = "~~EXCEPTION~~:  " + GetDateTimeStamp() + strMessage + "\n";
				if (_streamWriter != null)
				{
					_streamWriter.WriteLine(strFormattedMessage);
					_streamWriter.WriteLine(e);
					FlushLogger();
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary> Logs an Exception.</summary>
		public static void LogException(Exception e)
		{
			try
			{
				LogException( e.Message, e );
			}
			catch ( Exception )
			{}
		}

		/// <summary>
		/// Flushes the log to disk.
		/// </summary>
		public static void FlushLogger()
		{
			try
			{
				if (_streamWriter != null)
				{
					_streamWriter.Flush();
				}
			}
			catch(Exception)
			{
			}
		}

		private static void InitStreamWriter()
		{
			CloseStreamWriter();
			if (_isLoggerOn)
			{
				// StreamWriter overwrites an existing file of the same name.
				_streamWriter = new StreamWriter(GetCurrentFileName());
			}
		}

		private static void CloseStreamWriter()
		{
			if (_streamWriter != null)
			{
				// The reference is kept after Close, so writes made before a reopen throw and the
				// catch blocks swallow them.
				_streamWriter.Close();
			}
		}

		private static string GetDateTimeStamp()
		{
			return DateTime.Now + ":  ";
		}

		private static string _alternameFileName;

		public static void SetCurrentFileName(string strFileName)
		{
			_alternameFileName = strFileName;
		}

		private static string GetCurrentFileName()
		{
			// An alternate name, once set, overrides the scan numbering for every later file.
			if (_alternameFileName == null)
			{
				if (_scanNumber != 0)
				{
					return System.IO.Path.Combine(_loggerDirectory, _loggerFileName + _scanNumber + LOGGER_EXTENSION);
				}
				else
				{
					return System.IO.Path.Combine(_loggerDirectory, _loggerFileName + LOGGER_EXTENSION);
				}
			}
			else
			{
				return System.IO.Path.Combine(_loggerDirectory, _alternameFileName);
			}
		}

	}
}
