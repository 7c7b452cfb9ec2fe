/*
 * Builds a color bar definition from an INI file. The Header section gives the patch count and
 * colorbar type, and the sections Patch1 to PatchN each give a width, a type, an enabled flag and
 * up to three ink wells with tints. Each value is read in its own try block, so a read failure
 * shows an error message box, keeps a default and lets parsing continue. Each patch is built from
 * its zero-based loop index and added through AddPatch in file order.
 */
using System;
using System.Collections;
using ATSIICore;
using AlraLio.Utility.IniFile;
using System.Windows.Forms;

namespace ColorBar
{
	/// <summary>
	/// Class that can create a ColorBarDefinition from an ini file.
	/// </summary>
	public class ColorbarDefinitionFromIniFile : ColorBarDefinition
	{
		public ColorbarDefinitionFromIniFile( string strCBFileSpec )
		{
			IFormattedINIFile f = INIFileFactory.CreateSpecifiedDirectoryINIFile( "", strCBFileSpec );    

			// If NumPatches is missing or is not an integer, this stays 0 and the patch loop adds
			// nothing.
			int numPatches = 0;

			try
			{
				string num = f.GetIniValue("Header", "NumPatches");
				numPatches = System.Int32.Parse( num);
			}
			catch (Exception)
			{
				MessageBox.Show("The number of patches could not be read from the definition file.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			try
			{
				string colorbarType = f.GetIniValue("Header", "ColorbarType");
				// Any integer parses and is cast straight to EColorbarType; only a missing or
				// non-numeric value reaches the catch and gives NormalBar.
				m_tPatchLayoutHeader.ColorbarType = (EColorbarType)Int32.Parse( colorbarType);
			}
			catch (Exception)
			{
                MessageBox.Show("The colorbar type could not be read from the definition file.  The type will default to normal colorbar.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_tPatchLayoutHeader.ColorbarType = EColorbarType.NormalBar;
			}

            try
            {
                string illumObsStr = f.GetIniValue("Header", "IllumObs");
            }
            catch (Exception)
            {
                MessageBox.Show("The illum observer could not be read from the definition file.  The default will be D50_10.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			// Process each patch.
			for(int i = 0; i < numPatches; i++)
			{
				string sectionName;
				// Section names are one-based: loop index 0 reads [Patch1] and index 1 reads
				// [Patch2].
				sectionName = "Patch" + (i + 1);

				// Get the width.
				double patchWidth = 0;
				string patchWidthStr = null;
				try
				{
					patchWidthStr = f.GetIniValue(sectionName, "Width");
					// Parsing with the invariant culture makes a value such as 6.35 read the same
					// on any machine locale; a failure leaves the width at 0.
					patchWidth = Double.Parse(patchWidthStr, System.Globalization.CultureInfo.InvariantCulture);
				}
				catch(Exception)
				{
					MessageBox.Show("The patch width could not be read from the definition file.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}


				// Get the type.
				EPatchType patchType = EPatchType.SOLID;
				string patchTypeStr = null;
				try
				{
					patchTypeStr = f.GetIniValue(sectionName, "Type");
					patchType = (EPatchType)Int32.Parse(patchTypeStr);
				}
				catch(Exception)
				{
					MessageBox.Show("The patch type could not be read from the definition file.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}


				// Get the enabled state.
				bool isEnabled = false;
				string isEnabledStr = null;
				try
				{
					isEnabledStr = f.GetIniValue(sectionName, "Enabled");
                    // Only the integer 1 enables the patch; 0, 2 or any other integer disables it,
                    // and text that is not an integer goes to the catch.
                    isEnabled = Int32.Parse(isEnabledStr) == 1 ? true : false;
				}
				catch(Exception)
				{
					MessageBox.Show("The patch type could not be read from the definition file.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}


				ArrayList inkWells = new ArrayList(); 
				ArrayList inkTints = new ArrayList();
				int inkWell;
				int tint;
				string tmpStr;

				// Get the ink wells. 
				try
				{
					inkWell = 0;
					tint = 0;

					tmpStr = f.GetIniValue(sectionName, "InkWell1");
					// A null return counts as an absent ink well, so a patch can end up with one,
					// two or three wells; a value that is present but not numeric throws instead.
					if (tmpStr != null)
					{
						inkWell = Int32.Parse(tmpStr);
						inkWells.Add(inkWell);
					}
					// Tint is a shared default. If it is present it fills slot 1 and Tint1 is
					// never read, and it also fills a missing Tint2 or Tint3; if it is absent the
					// default is 100. Example: Tint=40 with only Tint3=80 gives the tints 40, 40,
					// 80.
					int tints_def=100;
					tmpStr = f.GetIniValue(sectionName, "Tint");
					if (tmpStr != null)
					{
						tints_def = Int32.Parse(tmpStr);
						inkTints.Add(tints_def);
					}
					else
					{
						tmpStr = f.GetIniValue(sectionName, "Tint1");
						if (tmpStr != null)
						{
							tint = Int32.Parse(tmpStr);
							inkTints.Add(tint);
						}
						else inkTints.Add(tints_def);
					}

					tmpStr = f.GetIniValue(sectionName, "InkWell2");
					if (tmpStr != null)
					{
						inkWell = Int32.Parse(tmpStr);
						inkWells.Add(inkWell);
					}

					tmpStr = f.GetIniValue(sectionName, "Tint2");
					if (tmpStr != null)
					{
						tint = Int32.Parse(tmpStr);
						inkTints.Add(tint);
					}
					else inkTints.Add(tints_def);

					tmpStr = f.GetIniValue(sectionName, "InkWell3");
					if (tmpStr != null)
					{
						inkWell = Int32.Parse(tmpStr);
						inkWells.Add(inkWell);
					}

					tmpStr = f.GetIniValue(sectionName, "Tint3");
					if (tmpStr != null)
					{
						tint = Int32.Parse(tmpStr);
						inkTints.Add(tint);

					}
					else inkTints.Add(tints_def);
				}
				catch(Exception)
				{
					// After a parse error, well 1 is added after any wells already read, and the
					// tint list keeps only the entries added before the failure.
					MessageBox.Show("The ink well could not be read from the definition file. Defaulting to first ink well.", "Colorbar definition parse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					// Shouldnt be an exception. If there is then use first ink well as default.
					inkWells.Add(1);
				}

				// An empty list becomes a null array rather than a zero-length one; otherwise the
				// ArrayList entries are copied in the order they were added.
				int[] inkIndexes = new int[inkWells.Count];
                if (inkWells.Count == 0)
                {
                    inkIndexes = null;
                }
                else
                {
                    inkWells.CopyTo(inkIndexes, 0);
                }

                int[] inkTintsIndexes = new int[inkTints.Count];
                if (inkTints.Count == 0)
                {
                    inkTintsIndexes = null;
                }
                else
                {
                    inkTints.CopyTo(inkTintsIndexes, 0);
                }

				// Length of gray bars is not stored, default to 3.0
				Patch patch = Patch.Create( inkIndexes, inkTintsIndexes, patchWidth, 3.0, patchType, isEnabled, i );

				// Add the newly created patch to the list.
				AddPatch( patch );
			}
		}
	}

}
