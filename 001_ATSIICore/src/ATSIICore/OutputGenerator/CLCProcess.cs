using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using AlraLio.Utility.Diagnostics;

namespace ATSIICore.OutputGenerator
{
	/// <summary>
	/// Give it a path to CLC executable. Go if you need to launch CLC's closed loop.
	/// </summary>
	public class CLCProcess
	{
		
		#region Private Static Member Declarations
		/// <summary>
		/// The leading space in each option is kept so the text can be appended straight after a
		/// program path.
		/// </summary>
		static readonly string AFTER_MEASUREMENT_CMDLINE_OPTIONS = " /fb";
		static readonly string MANUAL_LAUNCH_CMDLINE_OPTIONS = " /op";	
		#endregion
				
		#region Private Member Fields
		readonly string m_strExecutable;
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Create the process wrapper for the given executable.
		/// </summary>
		/// <param name="strExecutable">Full path to clc executable to run.</param>		
		public CLCProcess( string strExecutable )
		{     
			// A null path is rejected here so the failure surfaces at construction rather than
			// later inside Go.
			if( strExecutable == null )
				throw new ArgumentNullException( "strExecutable" );

			m_strExecutable = strExecutable;
		}
		
		/// <summary>
		/// Overloading process may give us an alternative way to inform the user of a 
		/// missing executable than throwing an exception.
		/// </summary>
		
		public virtual void Go()
		{
			try
			{
				// Output is redirected and shell execution is off, so the process runs with no
				// window. Any start failure is rethrown below.
				Process.Start(new ProcessStartInfo(m_strExecutable)
				{
				    RedirectStandardOutput = true,
				    UseShellExecute = false,
				    CreateNoWindow = true,
                    Arguments = CLCProcess.AFTER_MEASUREMENT_CMDLINE_OPTIONS,
					WindowStyle = ProcessWindowStyle.Hidden
				});
			}
			catch( Exception ex )
			{
				// The original exception is kept as the inner exception so the cause is not lost
				// behind the localized message.
				throw new Exception( 
					ResourceBundleATSIICore.GetResourceBundle().GetString( "Failed to launch CLC Process." ), ex );
			}
		}

		/// <summary>
		/// if CLC is already running, just set focus, make sure not to start another instance.
		/// </summary>
		public static void CLCExecute()
		{
            // Get the path to the folder known to contain the CLC executable
            string workingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Only the file name, without the extension, is matched by GetProcessesByName below,
            // so this name and "clc" must stay in step.
            const string clcExeName = "clc.exe";
            string clcPath = Path.Combine(workingDirectory, clcExeName);
            // If CLC is already running then just bring it to the top and
            // let the user click the Start button.  
    
        var clc = Process.GetProcessesByName( "clc" );
	    // Any running instance counts. If there are several, only the first one found is brought
	    // forward.
	    var isRunning = clc.Length >= 1;

			if( isRunning )
			{
				// CLC is already running, so switch to that process.
				var utility = new ProcessUtility();
				utility.SetForegroundWindow( clc[0] );
			}
			else
			{
				// Throw an exception if file doesn't exist
				if( File.Exists( clcPath ) == false )
				{
					// The format takes the file name as {0} and the directory as {1}.
					var strMessageFormatter = ResourceBundleATSIICore.GetResourceBundle().GetString(
						"Cannot find Closed Loop program file {0} in directory {1}.");
					var strMessage= String.Format( strMessageFormatter, clcExeName, workingDirectory );
					// The existence check happens only when no instance is running, so a running
					// copy is still focused even if the file has since been removed.
					throw new FileNotFoundException( strMessage );
				}

				// Start CLC under the windows process model
				Process.Start( clcPath, MANUAL_LAUNCH_CMDLINE_OPTIONS );
			}
		}	
		#endregion
	}
}
