/*
 * Works out which colors of user-created palettes would be replaced, deleted, deprecated or added
 * because their source palettes changed, and whether their name or color order should follow the
 * source. It returns one AffectedPaletteEntry per target palette that has changes.
 * BuildFromUpdatedPalettes scans user bridges and then user normal palettes, matching colors by
 * their recorded original palette ids. BuildForUpdatePreviews compares one given pair and takes
 * every target color into account. For each pair, deleted and replaced colors are found first,
 * then added or moved ones, and SetEntryGroupsDescription writes the summaries last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
	public class AffectedPaletteEntryGenerator : IAffectedPaletteEntryGenerator
	{
		private readonly IPaletteListModel _paletteListModel;
		private readonly IStringUtility _stringUtility;
		private readonly IPaletteColorDataLoader _paletteColorDataLoader;
		private readonly IColorFactory _colorFactory;
		private readonly IDateTimeUtility _dateTimeUtility;
		private readonly ILogger _logger;

		public AffectedPaletteEntryGenerator(IPaletteListModel paletteListModel, IStringUtility stringUtility, IPaletteColorDataLoader paletteColorDataLoader,
			IColorFactory colorFactory, IDateTimeUtility dateTimeUtility, ILogger logger)
		{
			_paletteListModel = paletteListModel;
			_stringUtility = stringUtility;
			_paletteColorDataLoader = paletteColorDataLoader;
			_colorFactory = colorFactory;
			_dateTimeUtility = dateTimeUtility;
			_logger = logger;
		}

		/// <summary>
		/// Bridges are scanned before normal palettes, so bridge entries come first in the result.
		/// Only the bridge pass looks for added or moved colors. Empty input returns a new empty
		/// list without timing or logging.
		/// </summary>
		public IList<AffectedPaletteEntry> BuildFromUpdatedPalettes(IList<IPalette> updatedPalettes, IModelContext modelContext)
		{
			if (updatedPalettes.Count == 0)
				return new List<AffectedPaletteEntry>();

			var startTime = _dateTimeUtility.Now;
			var returnList = new List<AffectedPaletteEntry>();
			_logger.Debug("Starting to find affected bridges & user palettes");
			BuildForTargetPalettes(updatedPalettes, PaletteOrigins.UserCreated, PaletteTypes.Bridge, modelContext, returnList, true, true);
			BuildForTargetPalettes(updatedPalettes, PaletteOrigins.UserCreated, PaletteTypes.Normal, modelContext, returnList, false, true);
			var duration = _dateTimeUtility.Now - startTime;
			_logger.DebugFormat("Finding affected bridges & user palettes from {0} possibly updated ones done in {1}", updatedPalettes.Count, duration);
			return returnList;
		}

		public IList<AffectedPaletteEntry> BuildForUpdatePreviews(IPalette updatedPalette, IPalette targetPalette, IModelContext modelContext)
		{
			var returnList = new List<AffectedPaletteEntry>();
			// Id matching is off here, so the updated palette is compared against every color of
			// the target whatever source it came from. The result holds at most one entry.
			BuildForTargetPalettes(new List<IPalette> {updatedPalette}, new List<IPalette> {targetPalette}, modelContext, returnList, true, false);
			return returnList;
		}

		private void BuildForTargetPalettes(IList<IPalette> updatedPalettes,
			PaletteOrigins targetPaletteOrigin, PaletteTypes targetPaletteType, IModelContext modelContext, List<AffectedPaletteEntry> returnList,
			bool shouldFindAddedOrMovedColors, bool matchColorsByOriginalId)
		{
			var targetPalettes = _paletteListModel.GetPalettesOfType(targetPaletteOrigin, targetPaletteType);
			BuildForTargetPalettes(updatedPalettes, targetPalettes, modelContext, returnList, shouldFindAddedOrMovedColors, matchColorsByOriginalId);
		}

		private void BuildForTargetPalettes(IList<IPalette> updatedPalettes, IList<IPalette> targetPalettes, IModelContext modelContext,
			List<AffectedPaletteEntry> returnList, bool shouldFindAddedOrMovedColors, bool matchColorsByOriginalId)
		{
			foreach (var targetPalette in targetPalettes)
			{
				// A null or empty result means this target is not linked to any of the updated
				// palettes, or is a generated bridge already in step with its source, so it is
				// skipped.
				var updatedPalettesToProcess = GetUpdatedPalettesToProcess(targetPalette, updatedPalettes, matchColorsByOriginalId);
				if (updatedPalettesToProcess.IsNullOrEmpty())
					continue;

				// A false result from the load check is taken to mean the target's colors were not
				// loaded before. They are unloaded again only when the target turns out to be
				// unaffected, so affected targets keep their colors loaded for the caller.
				var targetPaletteWasUnloaded = !_paletteColorDataLoader.CheckColorsAreLoaded(targetPalette, modelContext, null, true, false);
				var entry = new AffectedPaletteEntry(targetPalette);
				foreach (var updatedPalette in updatedPalettesToProcess)
				{
					// The updated palette's colors are loaded too, since both color lists are read
					// below. They are not unloaded here.
					_paletteColorDataLoader.CheckColorsAreLoaded(updatedPalette, modelContext, null, true, false);
					var entryDetail = new AffectedPaletteEntryDetail(updatedPalette);
					FindDeletedAndReplacedColors(targetPalette, updatedPalette, entryDetail, matchColorsByOriginalId);
					if (shouldFindAddedOrMovedColors)
						FindAddedOrMovedColors(targetPalette, updatedPalette, entryDetail, matchColorsByOriginalId);

					// A detail is kept only if it has color groups or needs a reorder. A detail
					// whose only change is a rename is dropped.
					if (entryDetail.HasColorGroups || entryDetail.ShouldReorderColorsFromSourcePalette)
						entry.Details.Add(entryDetail);
				}

				if (!entry.HasDetails)
				{
					if (targetPaletteWasUnloaded)
						targetPalette.UnloadColors(false);
					continue;
				}

				SetEntryGroupsDescription(entry);
				returnList.Add(entry);
			}
		}

		private IList<IPalette> GetUpdatedPalettesToProcess(IPalette targetPalette, IList<IPalette> updatedPalettes, bool matchColorsByOriginalId)
		{
			if (!matchColorsByOriginalId)
				return updatedPalettes;

			// With id matching, only updated palettes whose ObjectId is listed in the target's
			// OriginalPaletteObjectIds are processed. A target with no recorded ids has nothing to
			// process.
			var originalPaletteObjectIds = targetPalette.OriginalPaletteObjectIds;
			if (originalPaletteObjectIds.IsNullOrEmpty())
				return null;

			var updatedPalettesToProcess = updatedPalettes.Where(updatedPalette => originalPaletteObjectIds.Contains(updatedPalette.ObjectId)).ToList(); 
			var syncedVersionNumber = targetPalette.VersionNumber;
			// Example: a generated bridge at VersionNumber 5 whose single linked source is active
			// and also at 5 is skipped. If the source is at 6, is deprecated or deleted, or two
			// sources are linked, the bridge is processed. A target version of 0 is never skipped.
			if (syncedVersionNumber > 0 && updatedPalettesToProcess.Count == 1 && updatedPalettesToProcess[0].VersionNumber == syncedVersionNumber
				&& updatedPalettesToProcess[0].Status == PaletteStatus.Active && targetPalette.IsUserCreatedGeneratedBridge)
			{
				// Palette versions are the same and palettes aren't deprecated or deleted
				_logger.DebugFormat("Skipped updating [{0}] b/c it has the same version #{1} as its system source", targetPalette,
					syncedVersionNumber);
				return null;
			}
			return updatedPalettesToProcess;
		}

		private void FindDeletedAndReplacedColors(IPalette targetPalette, IPalette updatedPalette, AffectedPaletteEntryDetail entryDetail,
			bool matchColorsByOriginalId)
		{
			// With id matching, only the target colors recorded as coming from this updated
			// palette are checked. Otherwise every target color is checked.
			var targetColorsFromPalette = !matchColorsByOriginalId ? targetPalette.Colors : targetPalette.Colors.Where(x => x.OriginalPaletteObjectId == updatedPalette.ObjectId).ToList();
			var targetColors = targetColorsFromPalette;

			if (targetColors.Count == 0)
				return;

			var deletedColors = new List<IColor>();
			var deprecatedColors = new List<IColor>();

			// A deprecated or deleted source marks all of the checked target colors at once,
			// without looking up each color.
			if (updatedPalette.Status == PaletteStatus.Deprecated)
				deprecatedColors.AddRange(targetColors);
			else if (updatedPalette.Status == PaletteStatus.Deleted)
				deletedColors.AddRange(targetColors);
			else
			{
				// Find delete & updated colors
				var replacedColors = new List<IColor>();
				var updatedColors = new List<IColor>();
				foreach (var targetColor in targetColors)
				{
					// Each color is matched by ObjectId. A missing color counts as deleted, a
					// higher version in the source counts as replaced, and an equal or lower
					// version leaves the color unchanged.
					var updatedColor = FindColorWithId(updatedPalette, targetColor.ObjectId);
					if (updatedColor == null)
						deletedColors.Add(targetColor);
					else if (updatedColor.VersionNumber > targetColor.VersionNumber)
					{
						replacedColors.Add(targetColor);
						// The clone is added at the same index as its target color in
						// replacedColors, so CurrentColors[i] and UpdatedColors[i] of the Replace
						// group belong together.
						updatedColors.Add(_colorFactory.CloneColor(updatedColor, updatedPalette.ObjectId));
					}
				}

				if (replacedColors.Count > 0)
					entryDetail.ColorGroups.Add(new AffectedPaletteColorGroup {Action = AffectedPaletteColorGroupActions.Replace, CurrentColors = replacedColors, UpdatedColors = updatedColors});
			}

			if (deletedColors.Count > 0)
				entryDetail.ColorGroups.Add(new AffectedPaletteColorGroup {Action = AffectedPaletteColorGroupActions.Delete, CurrentColors = deletedColors});
			if (deprecatedColors.Count > 0)
				entryDetail.ColorGroups.Add(new AffectedPaletteColorGroup { Action = AffectedPaletteColorGroupActions.Deprecate, CurrentColors = deprecatedColors });
		}

		private void FindAddedOrMovedColors(IPalette targetPalette, IPalette updatedPalette, AffectedPaletteEntryDetail entryDetail, bool matchColorsByOriginalId)
		{
			// Only targets whose first color, under id matching, came from this updated palette
			// are compared for additions and order. A target with no colors is skipped.
			if (!targetPalette.HasColors || matchColorsByOriginalId && targetPalette.Colors[0].OriginalPaletteObjectId != updatedPalette.ObjectId)
				return;

			if (targetPalette.Name != updatedPalette.Name)
				entryDetail.ShouldRenamePaletteFromSourcePalette = true;

			// The query is lazy and does a linear FindColorWithId search for each source color, so
			// its cost grows with the product of the two color counts.
			var colorDetails = updatedPalette.Colors.Select(updatedColor => new {updatedColor, targetColor = FindColorWithId(targetPalette, updatedColor.ObjectId)});
			var addedColors = colorDetails.Where(c => c.targetColor == null).Select(c => _colorFactory.CloneColor(c.updatedColor, updatedPalette.ObjectId)).ToList();

			if (addedColors.Count > 0)
				entryDetail.ColorGroups.Add(new AffectedPaletteColorGroup {Action = AffectedPaletteColorGroupActions.Add, UpdatedColors = addedColors});

			// Once any group exists, whether from this method or from
			// FindDeletedAndReplacedColors, the target is set to take the source's order without
			// checking positions.
			if (entryDetail.HasColorGroups)
				entryDetail.ShouldReorderColorsFromSourcePalette = true;
			else
			{
				// With no groups, none of the checked target colors were deleted or replaced and
				// no source color is missing from the target. A count mismatch at this point is
				// treated as an error and throws.
				if (targetPalette.Colors.Count != updatedPalette.Colors.Count)
					throw new ApplicationException("Target and updated palette color counts must match at this point or have change generated entries.");

				// Example: target [A, B, C] against source [A, C, B] differs at index 1, so
				// reordering is set. The same order leaves the flag false.
				for (int i = 0; i < updatedPalette.Colors.Count; i++)
					if (updatedPalette.Colors[i].ObjectId != targetPalette.Colors[i].ObjectId)
					{
						entryDetail.ShouldReorderColorsFromSourcePalette = true;
						break;
					}
			}
		}

		private static IColor FindColorWithId(IPalette palette, string colorId)
		{
			// Returns the first color with a matching ObjectId, or null when none matches.
			return palette.Colors.FirstOrDefault(x => x.ObjectId == colorId);
		}

		/// <summary>
		/// For each detail, writes GroupsDescription with one phrase per line. It also builds two
		/// texts for the whole entry. The full text gives each source name followed by its groups,
		/// with a blank line between details. The compact text gives one line per detail with its
		/// phrases joined by commas.
		/// </summary>
		private void SetEntryGroupsDescription(AffectedPaletteEntry entry)
		{
			var fullDescriptionBuilder = new System.Text.StringBuilder();
			var compactDescriptionBuilder = new System.Text.StringBuilder();
			var descriptions = new List<string>();
			for (var i = 0; i < entry.Details.Count; i++)
			{
				var detail = entry.Details[i];
				descriptions.Clear();
				var sortedColorGroups = new List<AffectedPaletteColorGroup>(detail.ColorGroups);
				// Sorting a copy by Action value gives the phrases a fixed order, whatever order
				// the groups were added in, and leaves the detail's own list as it was.
				sortedColorGroups.Sort((x1, x2) => x1.Action.CompareTo(x2.Action));
				foreach (var colorGroup in sortedColorGroups)
				{
					string desc;
					switch (colorGroup.Action)
					{
						case AffectedPaletteColorGroupActions.Add:
							// Add groups carry only UpdatedColors, so their count comes from
							// there. The other actions count CurrentColors.
							desc = _stringUtility.ChooseStringBasedOnCount(
								colorGroup.UpdatedColors.Count, Resources.AffectedPaletteEntryGenerator_Added_SingleColor,
								Resources.AffectedPaletteEntryGenerator_Added_MultipleColor);
							break;
						case AffectedPaletteColorGroupActions.Replace:
							desc = _stringUtility.ChooseStringBasedOnCount(
								colorGroup.CurrentColors.Count, Resources.AffectedPaletteEntryGenerator_Replaced_SingleColor,
								Resources.AffectedPaletteEntryGenerator_Replaced_MultipleColor);
							break;
						case AffectedPaletteColorGroupActions.Delete:
							desc = _stringUtility.ChooseStringBasedOnCount(
								colorGroup.CurrentColors.Count, Resources.AffectedPaletteEntryGenerator_Deleted_SingleColor,
								Resources.AffectedPaletteEntryGenerator_Deleted_MultipleColor);
							break;
						case AffectedPaletteColorGroupActions.Deprecate:
							desc = _stringUtility.ChooseStringBasedOnCount(
								colorGroup.CurrentColors.Count, Resources.AffectedPaletteEntryGenerator_Deprecated_SingleColor,
								Resources.AffectedPaletteEntryGenerator_Deprecated_MultipleColor);
							break;
						default:
							// An action value with no phrase of its own throws instead of being
							// left out of the text.
							throw new ArgumentOutOfRangeException();
					}
					descriptions.Add(desc);
				}
				if (i > 0)
				{
					fullDescriptionBuilder.Append(Environment.NewLine);
					fullDescriptionBuilder.Append(Environment.NewLine);
					compactDescriptionBuilder.Append(Environment.NewLine);
				}

				// Example: a detail with one Replace group and one Delete group gets two lines in
				// GroupsDescription and one comma-joined line in the compact text. A reorder-only
				// detail gets the rearranged phrase in both.
				if (descriptions.Count > 0)
				{
					detail.GroupsDescription = string.Join(Environment.NewLine, descriptions);
					compactDescriptionBuilder.Append(string.Join(", ", descriptions));
				}
				else if (detail.ShouldReorderColorsFromSourcePalette)
				{
					detail.GroupsDescription = Resources.AffectedPaletteEntryGenerator_RearrangedColors;
					compactDescriptionBuilder.Append(Resources.AffectedPaletteEntryGenerator_RearrangedColors);
				}
				fullDescriptionBuilder.AppendFormat("{0}{1}{2}", detail.SourcePalette.Name, Environment.NewLine, detail.GroupsDescription);
			}
			entry.DetailsDescription = fullDescriptionBuilder.ToString();
			entry.DetailsCompactDescription = compactDescriptionBuilder.ToString();
		}
	}
}
