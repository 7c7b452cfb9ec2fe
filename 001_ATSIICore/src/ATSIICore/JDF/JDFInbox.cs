using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSIICore.JDF
{
	/// <summary>
	/// Inbox directory for JDF job tickets.
	/// </summary>
	public class JDFInbox : GenericInbox
	{
		#region Constructors
	
		/// <summary>
		/// protected ctor. 
		/// </summary>
		protected JDFInbox() : base()
		{
		}


		/// <summary>
		/// Watches the JDFInbox folder under the given root and accepts only .xml and .jdf files.
		/// </summary>
		public JDFInbox(string strRootDir) : base(strRootDir, JDFINBOX_DIRNAME, new string[] { VALID_FILE_EXTENSION_XML, VALID_FILE_EXTENSION_JDF })
		{}
		#endregion
		#region Constants

		const string VALID_FILE_EXTENSION_XML = ".xml";
		const string VALID_FILE_EXTENSION_JDF = ".jdf";
		const string JDFINBOX_DIRNAME = @"JDFInbox"; 
		#endregion

	}
}
