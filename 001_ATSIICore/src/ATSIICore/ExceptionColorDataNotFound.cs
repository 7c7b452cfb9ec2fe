using System;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for ExceptionColorDataNotFound.
	/// </summary>
	[ Serializable() ]
	public class ExceptionColorDataNotFound : Exception
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExceptionColorDataNotFound():base()
		{
			
		}

		/// <summary>
        /// Constructor taking a message
		/// </summary>
		/// <param name="strMessage"></param>
		public ExceptionColorDataNotFound( string strMessage ) : base( strMessage ){}
	}
}
