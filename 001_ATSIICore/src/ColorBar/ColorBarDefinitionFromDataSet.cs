using System;
using System.Data;
using ATSIICore;

namespace ColorBar
{
	public class ColorBarDefinitionFromDataSet : ColorBarDefinition
	{
        /// <summary>
        /// Builds a colour bar from the data set row whose name matches exactly. It throws when the
        /// name, data or row is missing.
        /// </summary>
        public ColorBarDefinitionFromDataSet( string name, ColorBarDataSet cbData, IApplicationTypeSettings applicationTypeSettings )
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}

			if (cbData == null)
			{
				throw new ArgumentNullException("cbData");
			}

			this.Name = name;

            this._applicationOptions = applicationTypeSettings;

			// First find the entry in the ColorBar table that we were requested.
			ColorBarDataSet.ColorBarRow cbRow = cbData.ColorBar.FindBycbName(Name);
			if (cbRow == null)
			{
				throw new ApplicationException(String.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Color bar [{0}] could not be found in data set."), Name));
			}

			// Store the comments for this ColorBar.
			Comments = cbRow.cbComments;

			// Set the height.
			Height = cbRow.cbHeight;
			StandardWidth = cbRow.cbStandardWidth;

			// The stored type value is cast directly to the enum without range checks.
			m_tPatchLayoutHeader.ColorbarType = (EColorbarType)cbRow.cbType;

			// Select any PatchData entries that have the given color bar name.
			DataRow[] patchData = cbData.PatchData.Select("pchCbName = '" + Name.Replace("'", "''") + "'", "pchLocation ASC");

			// Process each patch.
			foreach(DataRow pd in patchData)
			{
				// Patches are added in ascending pchLocation order, because the Select call sorts
				// them.
				ColorBarDataSet.PatchDataRow patchRow = (ColorBarDataSet.PatchDataRow)pd;

				// Create the patch.
				EPatchType patchType = (EPatchType)patchRow.pchType;
				// Every patch takes the bar's height rather than a per-patch value.
				Patch patch = Patch.CreatePatch(patchType, 
					patchRow.pchInkWell1,
					patchRow.pchInkWell2,
					patchRow.pchInkWell3,
					patchRow.pchTint1,
					patchRow.pchTint2,
					patchRow.pchTint3,
					patchRow.pchWidth,
					cbRow.cbHeight,
					patchRow.pchEnabled, 
					patchRow.pchLocation);

				// Add the new patch.
				AddPatch(patch);
			}
		}
	}
}
