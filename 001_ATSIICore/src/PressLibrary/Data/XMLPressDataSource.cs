/*
 * Keeps press definitions as a PressDataSet serialized to an XML file whose name is given at
 * construction. Each call reads the whole file again through ReloadData, which returns an empty
 * data set when the file is missing; changes are written back with IO.WriteDataSetToFileInUnicode,
 * so nothing is cached between calls. LoadPress turns a row into a Press through PressFactory and
 * fills in defaults for null columns. StorePress flattens any Press subclass into one row.
 * Renaming throws NotSupportedException.
 */
using System;
using PressInterface;
using System.Collections;
using AlraLio.Utility;
using System.Data;
using System.IO;

namespace PressLibrary.Data
{
	/// <summary>
	/// Implementation of the PressDataSource that loads and stores
	/// data in an xml format.
	/// </summary>
	public abstract class XMLPressDataSource : PressDataSource
	{
		/// <summary>
		/// ReloadData makes sure the directory of this path exists, while reads and writes go to
		/// m_strFileName.
		/// </summary>
		public static string PRESSES_FILENAME = @".\presses.pss";

		#region data members
		private string m_strFileName;
		#endregion data members

		#region ctor
		/// <summary>
		/// Creates an XMLPressDataSource with the specified filename
		/// </summary>
		/// <param name="fName">The name of the file to read/write</param>
		protected XMLPressDataSource(string fName)
		{
			// A null name is rejected here, so later file calls always have a path to open.
			if(fName == null)
			{
				throw new ArgumentNullException("fName");
			}
			m_strFileName = fName;
		}
		#endregion ctor

		#region utility methods
		public override ArrayList ListPressNames()
		{
			PressDataSet pds = ReloadData();
			DataRow[] rows = pds.TemplatePresses.Select();
			ArrayList al = new ArrayList();
			foreach(DataRow row in rows)
			{
				PressDataSet.TemplatePressesRow pRow = (PressDataSet.TemplatePressesRow)row;
				al.Add(pRow.prName);
			}

			return al;
		}

		/// <summary>
		/// Throws ApplicationException when no row has this name.
		/// </summary>
		public override Press LoadPress(string strName)
		{
			PressDataSet pds = ReloadData();
			PressDataSet.TemplatePressesRow pResult = pds.TemplatePresses.FindByprName(strName);

			if(pResult == null)
			{
				throw new ApplicationException(string.Format(ATSIICore.ResourceBundleATSIICore.GetResourceBundle().GetString("Could not find [{0}] in pss file [{1}]."),strName, m_strFileName));
			}
			// Null optional columns become defaults: empty comments, bottom ascending false and
			// tumbler location 0.
			string strComments = "";
			if(!pResult.IsprCommentsNull())
			{
				strComments = pResult.prComments;
			}

			bool bZoneAscendingBottom = false;
			if(!pResult.IsprZoneAscendingBottomNull())
			{
				bZoneAscendingBottom = pResult.prZoneAscendingBottom;
			}

			int iTumblerLocation = 0;
			if(!pResult.IsprTumblerLocationNull())
			{
				iTumblerLocation = pResult.prTumblerLocation;
			}

			// For example, a stored alley width of -1 with a zone width of 30 loads as an alley
			// width of 30.
			double dAlleyZoneWidth = pResult.prAlleyZoneWidth;
			//backwards compatible
			if(dAlleyZoneWidth < 0)
			{
				dAlleyZoneWidth = pResult.prZoneWidth;
			}

			Press p = PressFactory.Create(pResult.prName,
				strComments,
				(EPressType)pResult.prType,
				pResult.prNumInkWells,
				pResult.prZoneWidth,
				dAlleyZoneWidth,
				pResult.prNumberOfZones,
				pResult.prZoneAscendingTop,
				bZoneAscendingBottom,
				iTumblerLocation);
			return p;
		}

		public override int RenamePress(string strCurrentName, string strNewName)
		{
			throw new NotSupportedException(ATSIICore.ResourceBundleATSIICore.GetResourceBundle().GetString("This method is not supported for the xml version"));
		}

		private static PressDataSet.TemplatePressesRow GetRow(string strName, PressDataSet dataSet)
		{
			return dataSet.TemplatePresses.FindByprName(strName);
		}

		/// <summary>
		/// Unlike CanRemovePress, which returns false for an unknown name, this method throws
		/// ApplicationException for it.
		/// </summary>
		public override void RemovePress(string strName)
		{
			PressDataSet pds = ReloadData();

			PressDataSet.TemplatePressesRow rowFound = GetRow(strName, pds);

			if(rowFound == null)
			{
				throw new ApplicationException(string.Format(ATSIICore.ResourceBundleATSIICore.GetResourceBundle().GetString("Could not find [{0}] in pss file [{1}]."),strName, m_strFileName));
			}

			pds.TemplatePresses.RemoveTemplatePressesRow(rowFound);
			IO.WriteDataSetToFileInUnicode(pds, m_strFileName);
		}

		public override int StorePress(Press press)
		{
			return StorePress(press, EFileExistsMode.MERGEINTO_FILE);
		}

		/// <summary>
		/// In merge mode an existing row with the same name is removed before the merge, so storing
		/// press "A" replaces the earlier "A" and keeps all the others. Overwrite mode writes a
		/// file holding only this press. The return value is always -1.
		/// </summary>
		public virtual int StorePress(Press press, EFileExistsMode eFileExists)
		{
			String strPressName = press.GetPressName();

			PressDataSet pds = new PressDataSet();
			bool bZoneAscendingBottom = false;
			if(press is PressSuperPerfected)
			{
				bZoneAscendingBottom = ((PressSuperPerfected)press).UseBottomZoneAscending();
			}

			int iTumblerLocation = 0;
			// PressPerfected derives from PressSuperPerfected, so a perfected press passes both
			// type checks and keeps both its bottom direction and its tumbler location.
			if(press is PressPerfected)
			{
				iTumblerLocation = ((PressPerfected)press).TumblerLocation;
			}

			pds.TemplatePresses.AddTemplatePressesRow(press.GetPressName(), 
				press.GetPressComments(),
				(short)press.GetPressType(), 
				press.ZoneWidth, 
				press.AlleyZoneWidth,
				press.ZoneCount,
				iTumblerLocation,
				press.UseTopZoneAscending(), 
				bZoneAscendingBottom,
				press.GetInkUnits());

			if(eFileExists == EFileExistsMode.MERGEINTO_FILE)
			{
				PressDataSet existingPds = this.ReloadData();
				PressDataSet.TemplatePressesRow rowFound = existingPds.TemplatePresses.FindByprName(strPressName);
				if(rowFound != null)
				{
					existingPds.TemplatePresses.RemoveTemplatePressesRow(rowFound);
				}
					
				existingPds.Merge(pds);
				IO.WriteDataSetToFileInUnicode(existingPds, m_strFileName);

			}
			else
			{
				IO.WriteDataSetToFileInUnicode(pds, m_strFileName);
			}

			return -1;
		}

		protected virtual PressDataSet ReloadData()
		{
			FileInfo file = new FileInfo(PRESSES_FILENAME);
			DirectoryInfo dirInfo = file.Directory;

			if(!dirInfo.Exists)
			{
				dirInfo.Create();
			}

			PressDataSet pds = new PressDataSet();

			Stream str = null;

			// Only FileNotFoundException is caught, which yields an empty data set; other read or
			// parse errors reach the caller.
			try
			{
				str = new FileStream(m_strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				pds.ReadXml(str);
			}
			catch(FileNotFoundException)
			{
			}
			finally
			{
				if(str != null)
				{
					str.Close();
				}
			}

			return pds;
		}

		public override bool CanRemovePress(string name)
		{
			PressDataSet pds = ReloadData();
			return GetRow(name, pds) != null;
		}
		#endregion utility methods

		#region public enums
		/// <summary>
		/// Enum controlling how to act when the pss file already exists.
		/// </summary>
		public enum EFileExistsMode
		{
			/// <summary>
			/// Mode indicating that when the file already exists, the new contents overwrite.
			/// </summary>
			OVERWRITE_FILE,
			/// <summary>
			/// Mode indicating that when the file already exists, the new contents are merged with existing.
			/// </summary>
			MERGEINTO_FILE
		}
		#endregion public enums
	}
}
