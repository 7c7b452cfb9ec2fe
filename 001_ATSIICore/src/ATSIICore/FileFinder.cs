using System.Windows.Forms;
using System.IO;

namespace ATSIICore
{
	/// <summary>
	/// Locates installation folders, first beside the executable and otherwise under a development
	/// tree on the same drive.
	/// </summary>
	public abstract class FileFinder
	{
		////////////////////////////////////////////////////////////////////////
		//	PRIVATE CLASS VARIABLES
		////////////////////////////////////////////////////////////////////////

		private const string DEV_DIR_ROOT	= @"ST\IntelliTrax";

		// Directory names used
		private const string REPORT_STYLES_DIR = @"ReportStyles";

		////////////////////////////////////////////////////////////////////////
		//	PRIVATE CLASS METHODS
		////////////////////////////////////////////////////////////////////////
		
		private static string GetProductionOrDevDirectory( string 	dirSought,
																											 string   devPathFromRoot )
		{
				// The directory search starts from the executable's folder, not the current
				// working directory.
				string exeDir		  = Application.StartupPath ;
				string targetPath = Path.Combine( exeDir, dirSought );
	
				// IS THE EXE DIR WHERE WE EXPECT TO FIND THE TARGET DIR?
	
				if ( true == Directory.Exists( targetPath ))
				{
					// YES - RETURN THE DIR AS THE FOUND LOCATION
	
					return ( targetPath );
				}
		
				//
				// THE TARGET DIR WASNT AT THE EXE LOCATION - ASSUME DEV BUILD
				//
	
				string 	devDir 	= Path.GetPathRoot( exeDir ) + Path.Combine( DEV_DIR_ROOT, devPathFromRoot );
	
				// FORM UP THE NAME OF THE TARGET DIR TO LOOK FOR
	
				return 	Path.Combine( devDir, dirSought );
		}

		//////////////////////////////////////////////////////////////////////
		//	PUBLIC CLASS METHODS
		//////////////////////////////////////////////////////////////////////

		public static string GetReportStylesFullPath()
		{
			// For example, with the exe on drive C: and no Reports\ReportStyles beside it, this
			// gives C:\ST\IntelliTrax\ReportingTool\Reports\ReportStyles.
			return GetProductionOrDevDirectory( Path.Combine("Reports", REPORT_STYLES_DIR),
												"ReportingTool");
		}
	} // end of class
} // end of namespace
