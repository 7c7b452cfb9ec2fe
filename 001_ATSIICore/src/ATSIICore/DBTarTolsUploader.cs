/*
 * Copies a press sheet's target colors and their tolerances into the current job's color database,
 * inside one caller-supplied SQL transaction. UploadTarTols walks every patch signature on the
 * sheet's color bars, builds a ColorKey for each and hands it to UploadColorToCurrentDB. That
 * method either loads the color from the current data source or builds and stores it from the
 * template, a source job, the paper color or a combined-color calculation, depending on the
 * generator's kind and flags. Tint, overprint and gray patches first upload their parent solids by
 * recursing with a synthesized SOLID signature. The shared field m_iLastStoredTargetColorID tells
 * the outer loop whether the patch's own color was newly stored, and so whether its tolerances get
 * written.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using ColorBar;
using ATSIICore.ColorLibrary;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using System.Windows.Forms;
using Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.ColorLibIII;

namespace ATSIICore
{
	/// <summary>
	/// Pushes a sheet's color bar targets into the current job's color store and asks the tolerance
	/// generator to update each newly stored color.
	/// </summary>
	public class DBTarTolsUploader
	{
		/// <summary>
		/// Not readonly so the nested test fixture can swap in a factory mock after construction.
		/// </summary>
		private ColorDataSourceFactory m_colorDSFactory;
		private readonly ITarTolGenerator m_tarTolGenerator;
		/// <summary>
		/// Job whose current color data source receives the uploaded colors.
		/// </summary>
		private readonly int m_iJobID;
		/// <summary>
		/// Database ID returned by the most recent StoreTargetColor call for the patch being
		/// processed, or -1 if nothing was stored for it. UploadTarTols resets it before each
		/// patch, and nested parent-solid uploads may overwrite it before the patch's own store
		/// does.
		/// </summary>
		private int m_iLastStoredTargetColorID;

		/// <summary>
		/// Only the generator is null-checked; any job ID is accepted as given.
		/// </summary>
		public DBTarTolsUploader(int iJobID, ITarTolGenerator tarTolGenerator)
		{
			if (tarTolGenerator == null)
			{
				throw new System.ArgumentNullException("tarTolGenerator");
			}

			m_iJobID = iJobID;
			m_tarTolGenerator = tarTolGenerator;
			m_colorDSFactory = new ColorDataSourceFactory();
		}

		/// <summary>
		/// Order matters here: every argument is checked before any data source is created, so a
		/// bad call never touches the database. Every load and store that follows runs on sqlTrans,
		/// and the caller commits or rolls back. An empty colorBarDefinitions array simply yields
		/// no patches.
		/// </summary>
		public void UploadTarTols(
			ColorBarDefinition[] colorBarDefinitions,
			InkWellsInterface inkWells,
			TargetColor paperColor,
			EDeltaECalculation eDeltaECalculation,
			IValidPrintContrast validPrintContrast,
			EStandardType jobStandardType,
			bool bIsFrontSheetSide,
			SqlTransaction sqlTrans)
		{
			if (colorBarDefinitions == null)
			{
				throw new System.ArgumentNullException("colorBarDefinitions");
			}
			if (inkWells == null)
			{
				throw new System.ArgumentNullException("inkWells");
			}
			if (paperColor == null)
			{
				throw new System.ArgumentNullException("paperColor");
			}
			// The paper color supplies the paper name, spectral data and substrate for
			// combined-color calculations, so it must really be a paper patch.
			if (paperColor.ColorType != EPatchType.PAPER)
			{
				throw new InvalidColorTypeException("ColorType must be a Paper patch.");
			}

			// Both data sources share the generator's illuminant/observer and density status, so
			// loaded and stored colors use the same measurement conditions.
			DBColorDataSource currentColorDataSource = m_colorDSFactory.CreateCurrentColorDataSource(m_iJobID, m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), EApplicationType.INTELLITRAX);
			DBColorDataSource templateColorDataSource = m_colorDSFactory.CreateDBTemplateColorDataSource(m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), EApplicationType.INTELLITRAX);

			// Stays null unless the generator copies between two different current jobs. Only code
			// paths guarded by IsDestinationDifferent read it.
			DBColorDataSource currentToCurrentColorDataSource = null;

			// For a current-to-current generator whose destination differs, a second current-job
			// data source is opened on the source job returned by GetJobFromID.
			if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
			{
				if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
				{
					currentToCurrentColorDataSource = m_colorDSFactory.CreateCurrentColorDataSource(((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).GetJobFromID(), m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), EApplicationType.INTELLITRAX);
				}
			}

			// Now upload all of the colors found on this sheet's color bar.

			IEnumerator patchSigEnumerator = new PatchSignatureEnumerator(colorBarDefinitions, inkWells);
			// The patch enumerator yields one TPatchSignature per patch drawn from the color bar
			// definitions and ink wells.
			while (patchSigEnumerator.MoveNext())
			{
				ColorBar.TPatchSignature tps = (ColorBar.TPatchSignature)patchSigEnumerator.Current;

				// The key's ColorName and GroupName are the lookup names used against the
				// template, source and current data sources.
				ColorKey cKey = ColorKeyUtility.GetColorKeyForPatch(tps, inkWells, paperColor);

				// Reset per patch so a stored ID from the previous patch can't trigger a tolerance
				// update for this one.
				m_iLastStoredTargetColorID = -1;
				// Returns the color as it now exists in the current data source, whether it was
				// already there, copied, or freshly created.
				TargetColor storedTargetColor = UploadColorToCurrentDB(cKey, tps, inkWells, paperColor, templateColorDataSource, currentColorDataSource, currentToCurrentColorDataSource, bIsFrontSheetSide, sqlTrans);
				// Derived from the stored color, and passed to the generator so it can find the
				// matching template tolerances.
				string templateColorName = ATSIIUtility.GetTemplateTargetColorName(storedTargetColor);
				// Attribute types come from the stored color, filtered by the print-contrast check
				// and the job's standard type.
				foreach (EAttributeType eAttribType in storedTargetColor.GetValidAttributeTypes(validPrintContrast, jobStandardType))
				{
					// Tolerances are written only when this patch's color was stored during this
					// pass. A solid that already existed in the current DB leaves the ID at -1, so
					// none of its attribute types are updated.
					if (m_iLastStoredTargetColorID != -1)
					{
						m_tarTolGenerator.UpdateTarTol(storedTargetColor, m_iLastStoredTargetColorID, templateColorName, eAttribType, paperColor, sqlTrans);
					}
				}
			}
		}

		/// <summary>
		/// Returns the patch's TargetColor as found in currentColorDS after any needed store. SOLID
		/// and PAPER are handled inline, and the other patch types are delegated and return the
		/// stored color's name. Anything the branches don't assign to tc is reloaded by name at the
		/// end.
		/// </summary>
		private TargetColor UploadColorToCurrentDB(ColorKey cKey, ColorBar.TPatchSignature tps, InkWellsInterface inkWells, TargetColor paperColor, DBColorDataSource templateColorDS, DBColorDataSource currentColorDS, DBColorDataSource currentSourceColorDS, bool bIsFrontSheetSide, SqlTransaction sqlTrans)
		{
			TargetColor tc = null;
			string strColorName;

			// Each case either sets tc directly or leaves strColorName for the reload below. The
			// default case throws for patch types this uploader doesn't handle.
			switch (tps.PatchType)
			{
				case EPatchType.SOLID:
					// Only a template-to-current generator can ask for renaming. The new name
					// comes from the ink's color name, the sheet side and ink well 1, so the same
					// ink on different sides or wells becomes a distinct solid.
					if (m_tarTolGenerator is DBTarTolGeneratorTemplateToCurrent)
					{
						if (((DBTarTolGeneratorTemplateToCurrent)m_tarTolGenerator).IsRenameRequired())
						{
							strColorName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(cKey.ColorName, bIsFrontSheetSide, tps.IInkWell1);
						}
						else
						{
							strColorName = cKey.ColorName;
						}
					}
					else
					{
						strColorName = cKey.ColorName;
					}

					// A failed load, of whatever exception type, counts as "not in the current job
					// yet", and the bare catch below then decides how to supply it.
					try
					{
						tc = currentColorDS.LoadTargetColor(strColorName, cKey.GroupName, sqlTrans);
					}
					catch
					{
						// The template lookup uses the un-renamed key name, and the copy is stored
						// under strColorName, which may be the renamed one. Its stored ID is
						// recorded so tolerances follow.
						if (m_tarTolGenerator.IsCopyFromTemplateAllowed())
						{
							TargetColor tc2 = templateColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
							TargetColor copySolid = TargetColor.CreateSolid(strColorName, tc2.ColorGroupName, tc2.ColorData, tc2.DensityResponse);
							m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(copySolid, sqlTrans);
						}
						else if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
						{
							// The source job's solid is stored as-is under its own name. This
							// branch does not set m_iLastStoredTargetColorID, and the final reload
							// fetches it by strColorName.
							if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
							{
								TargetColor tc2 = currentSourceColorDS.LoadTargetColor(strColorName, cKey.GroupName, sqlTrans);
								TargetColor copySolid = tc2;
								currentColorDS.StoreTargetColor(copySolid, sqlTrans);
							}
							else
							{
								throw new ApplicationException("Copy is not Allowed.");
							}
						}
						else
						{
							throw new ApplicationException("Copy is not Allowed.");
						}
					}
					break;
				// Paper is never an error when missing: unless a different source job supplies it,
				// a paper color is built from the paperColor argument.
				case EPatchType.PAPER:
					if (m_tarTolGenerator is DBTarTolGeneratorTemplateToCurrent)
					{
						if (((DBTarTolGeneratorTemplateToCurrent)m_tarTolGenerator).IsRenameRequired())
						{
							// The renamed paper uses paperColor's own name plus the sheet side,
							// not the key's name.
							strColorName = TargetColorNamer.CreateSheetSidePaperColorName(paperColor.ColorName, bIsFrontSheetSide);
						}
						else
						{
							strColorName = cKey.ColorName;
						}
					}
					else
					{
						strColorName = cKey.ColorName;
					}

					// As with solids, any load failure falls through to the catch, which creates
					// or copies the paper.
					try
					{
						tc = currentColorDS.LoadTargetColor(strColorName, cKey.GroupName, sqlTrans);
					}
					catch
					{
						// Copy from source to dest for currentToCurrent (even if it wasn't a solid color)
						if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
						{
							// Copy the paper record from the source job when the destination is a
							// different job. Otherwise synthesize it from paperColor below.
							if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
							{
								TargetColor tc2 = currentSourceColorDS.LoadTargetColor(strColorName, cKey.GroupName, sqlTrans);
								TargetColor copySolid = tc2;
								currentColorDS.StoreTargetColor(copySolid, sqlTrans);
							}
							else
							{
								// Built from paperColor's group, spectral data and density
								// response under strColorName, and the stored ID is recorded.
								TargetColor store = TargetColor.CreatePaper(strColorName, paperColor.ColorGroupName, paperColor.ColorData, paperColor.DensityResponse);
								m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(store, sqlTrans);
							}
						}
						else
						{
							TargetColor store = TargetColor.CreatePaper(strColorName, paperColor.ColorGroupName, paperColor.ColorData, paperColor.DensityResponse);
							m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(store, sqlTrans);
						}
					}
					break;
				// The four compound types below store their own colors and return the stored name.
				// tc stays null, so the reload at the end fetches the stored record.
				case EPatchType.TINT:
					strColorName = UploadTintColor(cKey, tps, inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
					break;
				case EPatchType.OVERPRINT:
					strColorName = UploadOverprintColor(cKey, tps, inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
					break;
				case EPatchType.GRAYSOLID:
					strColorName = UploadGraysolidColor(cKey, tps, inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
					break;
				case EPatchType.GRAYTINT:
					strColorName = UploadGraytintColor(cKey, tps, inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
					break;
				default:
					throw new InvalidColorTypeException(String.Format("Invalid Color Type [{0}].", tps.PatchType));
			}
			// Reload when nothing was loaded above: a newly created paper or solid, or a compound
			// color. This makes the return value the database's version, with its stored identity.
			if (tc == null)
			{
				tc = currentColorDS.LoadTargetColor(strColorName, cKey.GroupName, sqlTrans); 
			}
			return tc;
		}

		/// <summary>
		/// Makes sure the tint's parent solid exists in the current job, then builds and stores the
		/// tint and returns its name. The tint always takes its name from the parent solid, which
		/// ties it to the possibly renamed solid.
		/// </summary>
		private string UploadTintColor(ColorKey cKey, ColorBar.TPatchSignature tps, InkWellsInterface inkWells, TargetColor paperColor, DBColorDataSource templateColorDS, DBColorDataSource currentColorDS, DBColorDataSource currentSourceColorDS, bool bIsFrontSheetSide, SqlTransaction sqlTrans)
		{
			// Recursive parent upload using a synthesized SOLID signature for ink well 1, with the
			// other signature fields set to -1. SOLID never recurses, so the depth is one.
			TargetColor parentSolid = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell1), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell1, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor tc;
			// With template copying allowed, the template tint supplies group, parent data, tint
			// percent and density response. Any failure to load it falls back to the parent solid
			// and the patch's own tint percent.
			if (m_tarTolGenerator.IsCopyFromTemplateAllowed())
			{
				try
				{
					tc = templateColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
					// Only the name is taken from the current parent. Everything else is copied
					// from the template tint.
					tc = TargetColor.CreateTint(parentSolid.ColorName, tc.ColorGroupName, tc.Color1.ColorData, tc.TintPercent1, tc.DensityResponse, parentSolid.StandardType);
				}
				catch
				{
					// Fallback: everything from the parent solid, with the tint percentage from
					// the patch signature.
					tc = TargetColor.CreateTint(parentSolid.ColorName, parentSolid.ColorGroupName, parentSolid.ColorData, tps.ITintPercent1, parentSolid.DensityResponse, parentSolid.StandardType);
				}
			}
			else if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
			{
				// A different source job supplies the tint record unchanged. A same-job copy
				// builds it from the parent solid.
				if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
				{
					tc = currentSourceColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
				}
				else
				{
					tc = TargetColor.CreateTint(parentSolid.ColorName, parentSolid.ColorGroupName, parentSolid.ColorData, tps.ITintPercent1, parentSolid.DensityResponse, parentSolid.StandardType);
				}
			}
			else
			{
				tc = TargetColor.CreateTint(parentSolid.ColorName, parentSolid.ColorGroupName, parentSolid.ColorData, tps.ITintPercent1, parentSolid.DensityResponse, parentSolid.StandardType);
			}
			// Each path ends in a store, so m_iLastStoredTargetColorID always holds the tint's ID
			// rather than the parent solid's.
			m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(tc, sqlTrans);
			return tc.ColorName;
		}

		/// <summary>
		/// Two-ink overprint: both parent solids (wells 1 and 2) are uploaded first, then the
		/// overprint is taken from the template or source job if present, or else derived from the
		/// combined color of the two inks.
		/// </summary>
		private string UploadOverprintColor(ColorKey cKey, ColorBar.TPatchSignature tps, InkWellsInterface inkWells, TargetColor paperColor, DBColorDataSource templateColorDS, DBColorDataSource currentColorDS, DBColorDataSource currentSourceColorDS, bool bIsFrontSheetSide, SqlTransaction sqlTrans)
		{
			// Parent uploads run in well order, and each may store a solid and overwrite the
			// last-stored ID before the overprint's own store.
			TargetColor parentSolid1 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell1), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell1, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor parentSolid2 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell2), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell2, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor tc;
			if (m_tarTolGenerator.IsCopyFromTemplateAllowed())
			{
				// Existence is checked first instead of catching a load failure. The -1 argument
				// is passed as is to HasTargetColor.
				if (templateColorDS.HasTargetColor(-1, cKey.ColorName, cKey.GroupName, sqlTrans))
				{
					tc = templateColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
					// The template overprint's group, density response and per-ink data are kept,
					// but its component names are replaced by the current parents' names.
					tc = TargetColor.CreateOverprint(tc.ColorGroupName, tc.DensityResponse, parentSolid1.ColorName, tc.Color1.ColorGroupName, tc.Color1.ColorData, tc.Color1.DensityResponse, parentSolid2.ColorName, tc.Color2.ColorGroupName, tc.Color2.ColorData, tc.Color2.DensityResponse);
				}
				else
				{
					// No template entry: compute the overprint from the inks.
					tc = CreateOverprintFromCombinedColor(cKey, tps, parentSolid1, parentSolid2, inkWells, paperColor);
				}
			}
			else if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
			{
				if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
				{
					if (currentSourceColorDS.HasTargetColor(-1, cKey.ColorName, cKey.GroupName, sqlTrans))
					{
						tc = currentSourceColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
					}
					else
					{
						tc = CreateOverprintFromCombinedColor(cKey, tps, parentSolid1, parentSolid2, inkWells, paperColor);
					}
				}
				else
				{
					tc = CreateOverprintFromCombinedColor(cKey, tps, parentSolid1, parentSolid2, inkWells, paperColor);
				}
			}
			else
			{
				tc = CreateOverprintFromCombinedColor(cKey, tps, parentSolid1, parentSolid2, inkWells, paperColor);
			}
			// The overprint's own store ID replaces whatever the parent uploads left in the field.
			m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(tc, sqlTrans);
			return tc.ColorName;
		}

		/// <summary>
		/// Builds a two-ink overprint from the current parent solids. The computed combined color
		/// is used only to choose the overprint's density response, and the stored component data
		/// comes from tc1 and tc2.
		/// </summary>
		private TargetColor CreateOverprintFromCombinedColor(ColorKey colorKey, ColorBar.TPatchSignature tps, TargetColor tc1, TargetColor tc2, InkWellsInterface inkWells, TargetColor paperColor)
		{
			// Both inks at full strength, for example wells 3 and 1 give piInkWells {3, 1} and
			// piTints {100, 100}, whatever tint the signature carries.
			int[] piInkWells = { tps.IInkWell1, tps.IInkWell2 };
			int[] piTints = { 100, 100 };
			// The combination is computed on the paper's spectral data under the generator's
			// illuminant/observer, density status and calibration space.
			ColorData combColor = ColorUtility.GetCombinedColor(piInkWells, piTints, inkWells, paperColor.ColorData, m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), m_tarTolGenerator.GetCalibrationSpaceType());
			// The density response of the combined result becomes the overprint's response, and
			// the key's group name becomes its group.
			EDensityResponse comDR = ColorLibIIIEx.DetermineDensityResponse(combColor);
			return TargetColor.CreateOverprint(colorKey.GroupName, comDR, tc1.ColorName, tc1.ColorGroupName, tc1.ColorData, tc1.DensityResponse, tc2.ColorName, tc2.ColorGroupName, tc2.ColorData, tc2.DensityResponse);
		}

		/// <summary>
		/// Three-ink solid gray: uploads the three parent solids, then takes the three-color
		/// overprint from the template or the source job. If neither applies, or anything in that
		/// attempt fails, it computes it from the three inks at 100%.
		/// </summary>
		private string UploadGraysolidColor(ColorKey cKey, ColorBar.TPatchSignature tps, InkWellsInterface inkWells, TargetColor paperColor, DBColorDataSource templateColorDS, DBColorDataSource currentColorDS, DBColorDataSource currentSourceColorDS, bool bIsFrontSheetSide, SqlTransaction sqlTrans)
		{
			// Parent solids for wells 1, 2 and 3 are uploaded before the gray so they exist in the
			// current job under their possibly renamed names.
			TargetColor parentSolid1 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell1), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell1, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor parentSolid2 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell2), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell2, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor parentSolid3 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell3), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell3, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);

			TargetColor tc;
			// The deliberate ApplicationException throws below route the no-copy cases into the
			// same catch that handles load failures, so there is one computed fallback.
			try
			{
				if (m_tarTolGenerator.IsCopyFromTemplateAllowed())
				{
					tc = templateColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
					tc = TargetColor.Create3ColorOverprint(tc.ColorGroupName, tc.DensityResponse, parentSolid1.ColorName, tc.Color1.ColorGroupName, tc.Color1.ColorData, tc.Color1.DensityResponse, parentSolid2.ColorName, tc.Color2.ColorGroupName, tc.Color2.ColorData, tc.Color2.DensityResponse, parentSolid3.ColorName, tc.Color3.ColorGroupName, tc.Color3.ColorData, tc.Color3.DensityResponse);
				}
				else if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
				{
					if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
					{
						tc = currentSourceColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
					}
					else
					{
						// A current-to-current copy within the same job has nothing to copy from,
						// so jump to the computed fallback.
						throw new ApplicationException();
					}
				}
				else
				{
					throw new ApplicationException();
				}
			}
			catch
			{
				// Three wells at full strength, for example wells 3, 2 and 1 give piTints {100,
				// 100, 100}. The signature's tint percentages are not used for solid grays.
				int[] piInkWells = { tps.IInkWell1, tps.IInkWell2, tps.IInkWell3 };
				int[] piTints = { 100, 100, 100 };
				ColorData combColor = ColorUtility.GetCombinedColor(piInkWells, piTints, inkWells, paperColor.ColorData, m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), m_tarTolGenerator.GetCalibrationSpaceType());
				EDensityResponse comDR = ColorLibIIIEx.DetermineDensityResponse(combColor);

				// Built from the current parent solids' data and the combined color's density
				// response, under the key's group name.
				tc = TargetColor.Create3ColorOverprint(cKey.GroupName, comDR, parentSolid1.ColorName, parentSolid1.ColorGroupName, parentSolid1.ColorData, parentSolid1.DensityResponse, parentSolid2.ColorName, parentSolid2.ColorGroupName, parentSolid2.ColorData, parentSolid2.DensityResponse, parentSolid3.ColorName, parentSolid3.ColorGroupName, parentSolid3.ColorData, parentSolid3.DensityResponse);
			}
			m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(tc, sqlTrans);
			return tc.ColorName;
		}

		/// <summary>
		/// Three-ink tinted gray balance: as for solid grays, but the template or source record is
		/// checked with HasTargetColor first, and the computed fallback uses the signature's
		/// per-ink tint percentages.
		/// </summary>
		private string UploadGraytintColor(ColorKey cKey, ColorBar.TPatchSignature tps, InkWellsInterface inkWells, TargetColor paperColor, 
			DBColorDataSource templateColorDS, DBColorDataSource currentColorDS, DBColorDataSource currentSourceColorDS, bool bIsFrontSheetSide, SqlTransaction sqlTrans)
		{
			TargetColor parentSolid1 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell1), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell1, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor parentSolid2 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell2), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell2, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);
			TargetColor parentSolid3 = UploadColorToCurrentDB(ColorKeyUtility.GetColorKeyForInk(inkWells, tps.IInkWell3), new ColorBar.TPatchSignature(EPatchType.SOLID, tps.IInkWell3, -1, -1, -1, -1, -1), inkWells, paperColor, templateColorDS, currentColorDS, currentSourceColorDS, bIsFrontSheetSide, sqlTrans);

			TargetColor tc;
			// Every branch here has a computed fallback. The catch also covers exceptions thrown
			// while loading or while building the gray balance, and retries the computed path.
			try
			{
				if (m_tarTolGenerator.IsCopyFromTemplateAllowed())
				{
					if (templateColorDS.HasTargetColor(-1, cKey.ColorName, cKey.GroupName, sqlTrans))
					{
						tc = templateColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
						tc = TargetColor.CreateGrayBalance(tc.ColorGroupName, tc.DensityResponse, parentSolid1.ColorName, tc.Color1.ColorGroupName, tc.Color1.ColorData, tc.TintPercent1, tc.Color1.DensityResponse, tc.Color1.StandardType, parentSolid2.ColorName, tc.Color2.ColorGroupName, tc.Color2.ColorData, tc.TintPercent2, tc.Color2.DensityResponse, tc.Color2.StandardType, parentSolid3.ColorName, tc.Color3.ColorGroupName, tc.Color3.ColorData, tc.TintPercent3, tc.Color3.DensityResponse, tc.Color3.StandardType);
					}
					else
					{
						tc = CreateGrayBalanceFromCombinedColor(inkWells, tps, paperColor, cKey, parentSolid1, parentSolid2, parentSolid3);
					}
				}
				else if (m_tarTolGenerator is DBTarTolGeneratorCurrentToCurrent)
				{
					if (((DBTarTolGeneratorCurrentToCurrent)m_tarTolGenerator).IsDestinationDifferent())
					{
						if (currentSourceColorDS.HasTargetColor(-1, cKey.ColorName, cKey.GroupName, sqlTrans))
						{
							tc = currentSourceColorDS.LoadTargetColor(cKey.ColorName, cKey.GroupName, sqlTrans);
						}
						else
						{
							tc = CreateGrayBalanceFromCombinedColor(inkWells, tps, paperColor, cKey, parentSolid1, parentSolid2, parentSolid3);
						}
					}
					else
					{
						tc = CreateGrayBalanceFromCombinedColor(inkWells, tps, paperColor, cKey, parentSolid1, parentSolid2, parentSolid3);
					}
				}
				else
				{
					tc = CreateGrayBalanceFromCombinedColor(inkWells, tps, paperColor, cKey, parentSolid1, parentSolid2, parentSolid3);
				}
			}
			catch
			{
				// Reached on any exception above, including one from the same computation, which
				// may then throw again and propagate.
				tc = CreateGrayBalanceFromCombinedColor(inkWells, tps, paperColor, cKey, parentSolid1, parentSolid2, parentSolid3);
			}
			// The gray balance's own stored ID replaces those left by the three parent uploads.
			m_iLastStoredTargetColorID = currentColorDS.StoreTargetColor(tc, sqlTrans);
			return tc.ColorName;
		}

		/// <summary>
		/// Builds a gray-balance color from the three current parent solids, pairing each with the
		/// patch's tint percentage for its well. The combined color of the three tinted inks sets
		/// only the density response.
		/// </summary>
		private TargetColor CreateGrayBalanceFromCombinedColor(InkWellsInterface inkWells, TPatchSignature tps, TargetColor paperColor, ColorKey cKey, TargetColor tc1, TargetColor tc2, TargetColor tc3)
		{
			int[] piInkWells = { tps.IInkWell1, tps.IInkWell2, tps.IInkWell3 };
			// Tints follow signature order, for example percentages 50, 40, 40 for wells 3, 2, 1
			// give piTints {50, 40, 40} aligned with piInkWells {3, 2, 1}.
			int[] piTints = new int[3];
			{
				piTints[0] = tps.ITintPercent1;
				piTints[1] = tps.ITintPercent2;
				piTints[2] = tps.ITintPercent3;
			}
			ColorData combColor = ColorUtility.GetCombinedColor(piInkWells, piTints, inkWells, paperColor.ColorData, m_tarTolGenerator.GetEIllumObs(), m_tarTolGenerator.GetEDensityStatus(), m_tarTolGenerator.GetCalibrationSpaceType());
			EDensityResponse comDR = ColorLibIIIEx.DetermineDensityResponse(combColor);
			// The same tint percentages passed to the combined-color calculation are stored on
			// each component, with each parent solid's name, group, data, density response and
			// standard type.
			return TargetColor.CreateGrayBalance(cKey.GroupName, comDR, tc1.ColorName, tc1.ColorGroupName, tc1.ColorData, tps.ITintPercent1, tc1.DensityResponse, tc1.StandardType, tc2.ColorName, tc2.ColorGroupName, tc2.ColorData, tps.ITintPercent2, tc2.DensityResponse, tc2.StandardType, tc3.ColorName, tc3.ColorGroupName, tc3.ColorData, tps.ITintPercent3, tc3.DensityResponse, tc3.StandardType);
		}

		/// <summary>
		/// NUnit fixture nested in the class so it can read and replace the uploader's private
		/// fields.
		/// </summary>
		[NUnit.Framework.TestFixture]
		public class DBTarTolsUploaderTest
		{
			public DBTarTolsUploader m_uploader;
			public TarTolGeneratorMock m_tarTolGeneratorMock;
			public InkWellsMock m_inkWellsMock;
			public TargetColor m_paperColor;
			public DBColorDataSourceMock m_currentDS;
			public DBColorDataSourceMock m_templateDS;
			public ColorDataSourceFactoryMock m_factoryMock;
			public IValidPrintContrast m_validPrintContrast;
			public EStandardType m_jobStandardType;

			/// <summary>
			/// A fresh uploader for job 5 for each test, wired to mock data sources through a
			/// factory mock injected after construction.
			/// </summary>
			[NUnit.Framework.SetUp]
			public void SetUp()
			{
				m_validPrintContrast = new ValidPrintContrastMock();
				m_jobStandardType = EStandardType.NONE;
				m_currentDS = new DBColorDataSourceMock();
				m_templateDS = new DBColorDataSourceMock();
				m_factoryMock = new ColorDataSourceFactoryMock();
				m_factoryMock.m_currentDS = m_currentDS;
				m_factoryMock.m_templateDS = m_templateDS;
				// A zero-filled 31-element spectrum is enough here: the tests using this paper
				// color only exercise argument validation.
				m_paperColor = TargetColor.CreatePaper("Paper", "PaperLibrary", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), EDensityResponse.VISUAL_RESPONSE);
				m_inkWellsMock = new InkWellsMock();
				m_tarTolGeneratorMock = new TarTolGeneratorMock();
				m_uploader = new DBTarTolsUploader(5, m_tarTolGeneratorMock);
				// Replaces the real factory so UploadTarTols would receive the two mock data
				// sources instead of opening database ones.
				m_uploader.m_colorDSFactory = m_factoryMock;
			}

			/// <summary>
			/// Checks that the constructor stores the job ID and the exact generator instance, and
			/// creates a factory.
			/// </summary>
			[NUnit.Framework.Test]
			public void testConstructor()
			{
				const int iJobID = 5;
				DBTarTolsUploader uploader = new DBTarTolsUploader(iJobID, m_tarTolGeneratorMock);
				NUnit.Framework.Assert.AreEqual(iJobID, uploader.m_iJobID);
				NUnit.Framework.Assert.IsNotNull(uploader);
				NUnit.Framework.Assert.AreSame(m_tarTolGeneratorMock, uploader.m_tarTolGenerator);
				NUnit.Framework.Assert.IsNotNull(uploader.m_colorDSFactory);
			}

			/// <summary>
			/// A null generator is rejected in the constructor, before any field is set.
			/// </summary>
			[NUnit.Framework.Test]
			[NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testConstructor_nullTarTolGenerator()
			{
				new DBTarTolsUploader(5, null);
			}

			/// <summary>
			/// Confirms that a bare catch handles both a plain Exception and a
			/// NullReferenceException, which the fallback paths above rely on when any load failure
			/// routes into their catch blocks.
			/// </summary>
			[NUnit.Framework.Test]
			public void testDropThroughLogic()
			{
				ArrayList al = new ArrayList();
				int i;
				for (i = 0; i < 2; i++)
				{
					try
					{
						if (i == 0)
						{
							throw new Exception("drop");
						}
						else
						{
							throw new NullReferenceException("boom");
						}
					}
					catch
					{
						al.Add(i);
					}
				}
				NUnit.Framework.Assert.AreEqual(2, al.Count);
				NUnit.Framework.Assert.AreEqual(0, al[0]);
				NUnit.Framework.Assert.AreEqual(1, al[1]);
			}

			/// <summary>
			/// The null-argument tests pass a null transaction. That is enough, since validation
			/// throws before any data source is created or used.
			/// </summary>
			[NUnit.Framework.Test]
			[NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testUploadTarTols_nullColorBarDefinitions()
			{
				m_uploader.UploadTarTols(null, m_inkWellsMock, m_paperColor, EDeltaECalculation.CIE_94, m_validPrintContrast, m_jobStandardType, true, null);
			}

			[NUnit.Framework.Test]
			[NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testUploadTarTols_nullInkWells()
			{
				m_uploader.UploadTarTols(new ColorBarDefinition[2], null, m_paperColor, EDeltaECalculation.CIE_94, m_validPrintContrast, m_jobStandardType, false, null);
			}

			[NUnit.Framework.Test]
			[NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testUploadTarTols_nullPaperColor()
			{
				m_uploader.UploadTarTols(new ColorBarDefinition[2], m_inkWellsMock, null, EDeltaECalculation.CIE_94, m_validPrintContrast, m_jobStandardType, true, null);
			}

			/// <summary>
			/// A solid passed as paper fails the ColorType check with InvalidColorTypeException.
			/// The array of null definitions is never enumerated.
			/// </summary>
			[NUnit.Framework.Test]
			[NUnit.Framework.ExpectedException(typeof(InvalidColorTypeException))]
			public void testUploadTarTols_invalidPaperColor()
			{
				m_uploader.UploadTarTols(new ColorBarDefinition[2], m_inkWellsMock, TargetColor.CreateSolid("solid", "group", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08), EDensityResponse.VISUAL_RESPONSE), EDeltaECalculation.CIE_94, m_validPrintContrast, m_jobStandardType, true, null);
			}

			/// <summary>
			/// Returns the preset mock data sources whatever job ID, illuminant/observer, density
			/// status or application type is requested.
			/// </summary>
			public class ColorDataSourceFactoryMock : ColorDataSourceFactory
			{
				public DBColorDataSourceMock m_currentDS;
				public DBColorDataSourceMock m_templateDS;
				public override DBColorDataSource CreateCurrentColorDataSource(int iJobID, EIllumObs illumObs, EDensityStatus edensStato, EApplicationType applicationType)
				{
					return m_currentDS;
				}

				public override DBColorDataSource CreateDBTemplateColorDataSource(EIllumObs illumObs, EDensityStatus edensStato, EApplicationType applicationType)
				{
					return m_templateDS;
				}
			}

			/// <summary>
			/// Data source mock: ListTargetColorNames records its group and filter arguments and
			/// returns the configurable m_inkNames list, and the remaining overrides return fixed
			/// values or do nothing.
			/// </summary>
			public class DBColorDataSourceMock : DBColorDataSource
			{
				public string m_strColorGroupName;
				public ArrayList m_inkNames = new ArrayList();
				public EPatchType m_filter;

				/// <summary>
				/// Recording the arguments lets a test check which group and patch-type filter a
				/// caller asked for.
				/// </summary>
				public override ArrayList ListTargetColorNames(string strColorGroupName, EPatchType filter, SqlTransaction sqlTrans)
				{
					m_strColorGroupName = strColorGroupName;
					m_filter = filter;
					return m_inkNames;
				}

				public override void DeleteColor(string strColorGroupName, string strColorName)
				{
				}

				public override bool CanDeleteColor(string strColorGroupName, string strColorName)
				{
					return false;
				}

				public override bool CanDeleteColorGroup(string strColorGroupName)
				{
					return false;
				}

				public override void DeleteColorGroup(string strColorGroupName)
				{
				}

				public override ArrayList ListColorGroupNames()
				{
					return null;
				}

				public override ArrayList ListInkNames(string strColorGroupName)
				{
					return null;
				}

				public override Ink LoadInk(string strColorGroupName, string strColorName)
				{
					return null;
				}

				public override InkDefinition LoadInkDefinition(string name)
				{
					return null;
				}

				public override int StoreInkDefinition(InkDefinition inkDefn)
				{
					return 0;
				}

				protected override string GetStoredProcedureType()
				{
					return null;
				}
			}

			/// <summary>
			/// Generator mock that forbids template copies and is neither current-to-current nor
			/// template-to-current, so it uses the plain branches: no renaming, and missing solids
			/// throw "Copy is not Allowed". Both UpdateTarTol overloads do nothing.
			/// </summary>
			public class TarTolGeneratorMock : ITarTolGenerator
			{
				#region ITarTolGenerator Members

				/// <summary>
				/// Returning false selects the non-template branches in every upload method.
				/// </summary>
				public bool IsCopyFromTemplateAllowed()
				{
					return false;
				}

				public void UpdateTarTol(TargetColor tc, string templateColorName, EAttributeType attributeType, TargetColor paperColor, SqlTransaction sqlTrans)
				{
				}

				public EDensityStatus GetEDensityStatus()
				{
					return EDensityStatus.STATUS_A;
				}

				public ECalSpaceType GetCalibrationSpaceType()
				{
					return ECalSpaceType.ALRALIO08;
				}

				public EIllumObs GetEIllumObs()
				{
					return default(EIllumObs);
				}

				/// <summary>
				/// The overload UploadTarTols calls, with the newly stored color's ID. It ignores
				/// its arguments here.
				/// </summary>
				public void UpdateTarTol(TargetColor tc, int iCurrentColorID, string templateColorName, EAttributeType attributeType, TargetColor paperColor, SqlTransaction sqlTrans)
				{

				}
				#endregion
			}

			/// <summary>
			/// Ink wells mock filled from 31-element spectral arrays with ink names and density
			/// responses. Wells 1 to 6 get one ink each, and two inks are filled into well 7.
			/// </summary>
			public class InkWellsMock : InkWellsInterface
			{
				public InkWellsMock()
				{
					ColorData yellowCD = new ColorData(new double[31] { 3.63, 3.34, 3.33, 3.46, 3.73, 4.65, 5.56, 8.74, 13.44, 27.42, 48.03, 63.89, 73.97, 77.26, 77.08, 76.58, 76.15, 76.47, 76.99, 77.32, 77.71, 78.41, 78.98, 78.88, 78.66, 78.7, 78.98, 79.76, 80.57, 80.99, 81.14 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink yellow = new Ink("Yellow", "Mock Color Library", EDensityResponse.YELLOW_RESPONSE, yellowCD, EStandardType.NONE); FillInk(yellow, 1);
					ColorData magentaCD = new ColorData(new double[31] { 21.44, 28.24, 33.52, 33.63, 30.99, 24.85, 21.43, 16.39, 12.89, 10.5, 8.43, 6.34, 4.85, 4.56, 4.57, 4.14, 4.59, 7.07, 13.45, 28.17, 44.69, 57.83, 67.86, 72.37, 74.21, 75.34, 75.96, 77.17, 78.27, 78.93, 79.26 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink magenta = new Ink("Magenta", "Mock Color Library", EDensityResponse.MAGENTA_RESPONSE, magentaCD, EStandardType.NONE); FillInk(magenta, 2);
					ColorData cyanCD = new ColorData(new double[31] { 24.7, 35.45, 45.69, 55.35, 60.93, 65.6, 66.16, 66.61, 65.27, 64.66, 61.21, 56.48, 50.04, 41.48, 32.46, 23.87, 16.7, 12.84, 10.66, 9.11, 8.24, 7.77, 7.65, 7.71, 8.05, 8.9, 9.7, 9.91, 9.75, 9.29, 8.5 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink cyan = new Ink("Cyan", "Mock Color Library", EDensityResponse.CYAN_RESPONSE, cyanCD, EStandardType.NONE); FillInk(cyan, 3);
					ColorData darkCyanCD = new ColorData(new double[31] { 16.34, 24.41, 29.92, 34.87, 39.26, 41d, 40.01, 36.96, 31.11, 26.43, 20.78, 15.9, 11.84, 8.46, 5.73, 3.71, 2.32, 1.53, 1.14, 0.93, 0.85, 0.84, 0.89, 0.94, 1.06, 1.35, 1.65, 1.85, 1.93, 1.84, 1.61 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink darkCyan = new Ink("DarkCyan", "Mock Color Library", EDensityResponse.CYAN_RESPONSE, darkCyanCD, EStandardType.NONE); FillInk(darkCyan, 4);
					ColorData kCD = new ColorData(new double[31] { 2.65, 2.46, 2.43, 2.53, 2.67, 2.94, 3.07, 3.25, 3.32, 3.46, 3.34, 3.1, 2.89, 2.86, 2.71, 2.51, 2.4, 2.65, 2.94, 3.02, 3, 2.89, 2.79, 2.83, 2.96, 3.24, 3.49, 3.54, 3.47, 3.33, 3.12 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink k = new Ink("Black", "Mock Color Library", EDensityResponse.VISUAL_RESPONSE, kCD, EStandardType.NONE); FillInk(k, 5);
					ColorData scCD = new ColorData(new double[31] { 21.65, 23.32, 25.79, 26.43, 26.5, 26.35, 26.24, 26.18, 26.2, 26.19, 26.13, 26.08, 25.99, 25.82, 25.88, 25.78, 25.64, 24.59, 24.59, 25.59, 25.58, 25.52, 25.43, 25.33, 25.24, 25.19, 25.14, 25.01, 24.85, 24.72, 24.59 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					Ink sc = new Ink("Silver", "Mock Color Library", EDensityResponse.VISUAL_RESPONSE, scCD, EStandardType.NONE); FillInk(sc, 6);
					ColorData s7CD = new ColorData(new double[31] { 21.65, 23.32, 25.79, 26.43, 26.5, 26.35, 26.24, 26.18, 26.2, 26.19, 26.13, 26.08, 25.99, 25.82, 25.88, 25.78, 25.64, 24.59, 24.59, 25.59, 25.58, 25.52, 25.43, 25.33, 25.24, 25.19, 25.14, 25.01, 24.85, 24.72, 24.59 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					{
						// The inner braces scope the local s7 so the same name can be declared
						// again in the next block.
						Ink s7 = new Ink("Blah", "Mock Color Library", EDensityResponse.VISUAL_RESPONSE, s7CD, EStandardType.NONE);
						FillInk(s7, 7);
					}
					ColorData woCD = new ColorData(new double[31] { 21.65, 23.32, 25.79, 26.43, 26.5, 26.35, 26.24, 26.18, 26.2, 26.19, 26.13, 26.08, 25.99, 25.82, 25.88, 25.78, 25.64, 24.59, 24.59, 25.59, 25.58, 25.52, 25.43, 25.33, 25.24, 25.19, 25.14, 25.01, 24.85, 24.72, 24.59 }, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
					{
						Ink s7 = new Ink("Foo", "Mock Color Library", EDensityResponse.VISUAL_RESPONSE, woCD, EStandardType.NONE);
						FillInk(s7, 7);
					}
				}
			}

			/// <summary>
			/// Every tint is reported as invalid, so attribute types that depend on valid print
			/// contrast are filtered out by GetValidAttributeTypes.
			/// </summary>
			public class ValidPrintContrastMock : IValidPrintContrast
			{
				public bool IsValidPrintContrast(int iTint)
				{
					return false;
				}
			}
		}
	}
}
