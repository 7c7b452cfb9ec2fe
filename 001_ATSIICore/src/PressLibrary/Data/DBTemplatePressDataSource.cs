using System;
using System.Data.SqlClient;

using PressInterface;

namespace PressLibrary.Data
{
	/// <summary>
	/// Summary description for DBTemplatePressDataSource.
	/// </summary>
	public class DBTemplatePressDataSource : DBPressDataSource
	{
		#region Internal
		
		internal DBTemplatePressDataSource(System.Data.SqlClient.SqlConnection connection) : base(connection)
		{		
		}

		protected override string GetStoredProcedureType()
		{
			// Prefix used to build procedure names in the base class, e.g.
			// sp_TemplatePressesRename.
			return "Template";
		}
		
		protected override SqlDataReader CreateSelectReader(string strPressName)
		{		
			return ATSIICore.DBDataSourceHelper.ExecuteCommandAndGetReader(m_Connection, 
																			"sp_TemplatePressesSelect", 
																			new string[] {"@prName"}, 
																			new string[] {strPressName});		
		}

		#endregion

		#region Public

		/// <summary>
		/// Removes a Press profile
		/// </summary>
		/// <param name="strPressName">Name of Pressprofile to remove</param>
		public override void RemovePress(System.String strPressName)
		{
			if(strPressName == null)
			{
				throw new System.ArgumentNullException("strPressName");
			}


			// Deletion runs without a transaction and does not check CanRemovePress; callers
			// should check first.
			ATSIICore.DBDataSourceHelper.ExecuteCommand(m_Connection, "sp_TemplatePressesDelete", new string[] { "@prName" }, new string[] { strPressName });			
		}

		/// <summary>
		/// Checks if the template press can be removed.
		/// </summary>
		/// <param name="name">The name of the press.</param>
		/// <returns>True if press can be deleted, false if not</returns>
		public override bool CanRemovePress(System.String name)
		{
			if(name == null)
			{
				throw new System.ArgumentNullException("name");
			}

			bool bCanRemove = true;
			System.Data.SqlClient.SqlDataReader reader = null;
			try
			{				
				// The linked procedure returns one row per dependent record, so any row means the
				// press is still in use.
				reader = ATSIICore.DBDataSourceHelper.ExecuteCommandAndGetReader(m_Connection, "sp_TemplatePressesLinked", new string[] { "@prName" }, new string[] { name });		

				// Only the first row matters; no rows means nothing links to the press and it can
				// be removed.
				bCanRemove = !reader.Read();				
			}
			finally
			{
				if( reader != null )
				{
					// The reader is closed even when the query throws, so the shared connection
					// stays usable.
					reader.Close();
				}
			}
			return bCanRemove;
		}
		#endregion
	}
}
