using System;
using AlraLio.ColorEnumerations;
using System.Collections;
using System.IO;
using System.Data;
using AlraLio.Utility;
using ATSIICore;

namespace ColorBar
{
	/// <summary>
	/// Implementation of the ColorBarDataSource that load the colorbar data from xml.
	/// </summary>
	public abstract class XMLColorBarDataSource : ColorBarDataSource
	{
		/// <summary>
		/// Only this default path's folder is created on load; the file actually read and written
		/// is the one passed to the constructor.
		/// </summary>
		public static string COLORBARS_FILENAME = @".\colorbars.cbl";

		/// <summary>
		/// Enum controlling how to act when the colorbar file already exists.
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

		#region ctor
		protected XMLColorBarDataSource()
		{
		}

		/// <summary>
		/// A null file name is rejected here so later file access never gets null.
		/// </summary>
		protected XMLColorBarDataSource(string fName, IApplicationTypeSettings applicationTypeSettings)
		{
			if(fName == null)
			{
				throw new ArgumentNullException("fName");
			}
			_strFileName = fName;
			_applicationOptions = applicationTypeSettings;
		}
		#endregion ctor

		#region data members
		readonly string _strFileName;
		readonly IApplicationTypeSettings _applicationOptions;
		#endregion data members

		/// <summary>
		/// Re-reads the whole file on every call, so each operation sees changes written by others.
		/// A missing file yields an empty data set instead of an error.
		/// </summary>
		protected virtual ColorBarDataSet ReloadData()
		{
			// Creates the folder of the default path, not of _strFileName; a file in another
			// missing folder still gives DirectoryNotFoundException.
			FileInfo file = new FileInfo(COLORBARS_FILENAME);
			DirectoryInfo dirInfo = file.Directory;

			if(!dirInfo.Exists)
			{
				dirInfo.Create();
			}

			ColorBarDataSet cbds = new ColorBarDataSet();
			Stream str = null;

			try
			{
				// FileShare.Read lets other readers open the file at the same time.
				str = new FileStream(_strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read) ;
				cbds.ReadXml(str);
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

			return cbds;

		}//ReloadData()


		/// <summary>
		/// Loads a colorbar definition of the specified name and tier from the appropriate colorbar tables. 
		/// </summary>
		/// <remarks>
		/// Overload used by the PressToolColorBarTemplatesWizardView, for loading a specific colorbar, knowing that
		/// it is either front or back.
		/// The data store that inherits from this ColorBarDataSource must implements its own method that takes the given
		/// colorbar name and colorbar type (front or back), and queries that particular database table.
		/// </remarks>
		/// <param name="name">The name of the colorbar template to load.</param>
		/// <param name="eTier">The column of the colorbar template to load.</param>
		/// <param name="bIsFront">Flag indicating whether the colorbar is the front or back is to be loaded.</param>
		/// <returns>The loaded ColorBarDefinition</returns>
		public override ColorBarDefinition LoadColorBarDefinition(String name, EColorBarTier eTier, bool bIsFront)
		{
			// Tier and side are ignored; the XML file holds one definition per name.
			return LoadColorBarDefinition(name);
		}

		public override int RenameColorBarDefinition(string strCurrentColorBarName, string strNewColorBarName)
		{
			throw new NotSupportedException("This is not supported for the xml version.");
		}


		public override ColorBarDefinition LoadColorBarDefinition(String name)
		{
			ColorBarDataSet cbds = ReloadData();

			return new ColorBarDefinitionFromDataSet(name, cbds, _applicationOptions);
		}//LoadColorBar()

		public override ArrayList ListColorBarNames()
		{
			ColorBarDataSet cbds = ReloadData();
			DataRow[] rows = cbds.ColorBar.Select();
			ArrayList al = new ArrayList();
			foreach(DataRow row in rows)
			{
				ColorBarDataSet.ColorBarRow cbRow = (ColorBarDataSet.ColorBarRow)row;
				al.Add(cbRow.cbName);
			}

			return al;
		}

		public override void RemoveColorBarDefinition(string name)
		{
			ColorBarDataSet cbds = ReloadData();
			// FindBycbName returns null for an unknown name, which RemoveColorBarRow does not
			// accept.
			cbds.ColorBar.RemoveColorBarRow(cbds.ColorBar.FindBycbName(name));
			IO.WriteDataSetToFileInUnicode(cbds, _strFileName);
		}

		public override bool CanRemoveColorBarDefinition(string strName)
		{
			ColorBarDataSet cbds = ReloadData();
			return (cbds.ColorBar.FindBycbName(strName) != null);
		}

		public override int StoreColorBarDefinition(ColorBarDefinition cbd)
		{
			return StoreColorBarDefinition(cbd, EFileExistsMode.MERGEINTO_FILE);
		}

		/// <summary>
		/// Builds a fresh data set holding only this colour bar, then either merges it into the
		/// file or replaces the whole file with it.
		/// </summary>
		public virtual int StoreColorBarDefinition(ColorBarDefinition cbd, EFileExistsMode eExistingFileMode)
		{
			String strName = cbd.Name;
			ColorBarDataSet cbds = new ColorBarDataSet();

			int iColorbarType = (int)cbd.ColorbarType;
			String strComments = cbd.Comments;
			double dStandardWidth = cbd.StandardWidth;
			double dHeight = cbd.Height;
			
            int iPatchOrder = 0;
            EPatchType ePatchType;
			double dWidthMM = 0;
			bool bEnable = false;

			int iInkStationA = 0;
			int iInkStationB = 0;
			int iInkStationC = 0;
			int iTintA = 0;
			int iTintB = 0;
			int iTintC = 0;

			cbds.ColorBar.AddColorBarRow(strName, iColorbarType, strComments, dStandardWidth, dHeight);

			Patch p = null;
			for(int i = 0; i < cbd.PatchCount; i++)
			{
				p = cbd.GetPatch(i);
				iPatchOrder = i;
				ePatchType = p.Type;
				dWidthMM = p.WidthMM;
				bEnable = p.Enabled;

				// -1 marks an ink station or tint the patch does not have.
				iInkStationA = -1;
				iInkStationB = -1;
				iInkStationC = -1;
				iTintA = -1;
				iTintB = -1;
				iTintC = -1;

				// Each index is read separately so a patch with fewer than three inkwells or tints
				// keeps -1 in the missing slots instead of aborting the store.
				try
				{
					iInkStationA = p.GetInkwellsForPatch()[0];
				}
				catch{}
				try
				{
					iInkStationB = p.GetInkwellsForPatch()[1];
				}
				catch{}
				try
				{
					iInkStationC = p.GetInkwellsForPatch()[2];
				}
				catch{}
				try
				{
					iTintA = p.GetTintsForPatch()[0];
				}
				catch{}
				try
				{
					iTintB = p.GetTintsForPatch()[1];
				}
				catch{}

				try
				{
					iTintC = p.GetTintsForPatch()[2];
				}
				catch{}

					cbds.PatchData.AddPatchDataRow(cbds.ColorBar.FindBycbName(strName), iPatchOrder,
						(int)ePatchType, dWidthMM, bEnable, iInkStationA, iInkStationB, iInkStationC,
						iTintA, iTintB, iTintC);

			}

			// The existing row with this name is removed first so Merge does not keep the old
			// patches alongside the new ones.
			if(eExistingFileMode == EFileExistsMode.MERGEINTO_FILE)
			{
				ColorBarDataSet existingCbds = this.ReloadData();
				ColorBarDataSet.ColorBarRow rowFound = existingCbds.ColorBar.FindBycbName(strName);
				if(rowFound != null)
				{
					existingCbds.ColorBar.RemoveColorBarRow(rowFound);
				}
					
				existingCbds.Merge(cbds);
				IO.WriteDataSetToFileInUnicode(existingCbds, _strFileName);

			}
			else
			{
				// OVERWRITE_FILE drops every other colour bar in the file.
				IO.WriteDataSetToFileInUnicode(cbds, _strFileName);
			}

			return -1;
		}
	}
}
