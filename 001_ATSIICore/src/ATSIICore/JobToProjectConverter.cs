/*
 * Builds a Project from a Job by copying press, paper, color bar, ink, note, tolerance, Delta E
 * and profiling settings. Perfecting jobs also fill the back-side fields through casts to
 * JobPerfecting; other jobs leave those fields at whatever Project holds by default. Ink arrays
 * keep one slot per ink well, with null for an empty well, so each side's name and library arrays
 * line up by index.
 */
using System;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Notes;
using ATSIICore.Util;
using JobData;

namespace ATSIICore
{
	public class JobToProjectConverter
	{
		/// <summary>
		/// Handed to every Project that Convert creates.
		/// </summary>
		private readonly PressToolGraphOptions _pressToolGraphOptions;

		public JobToProjectConverter(PressToolGraphOptions pressToolGraphOptions)
		{
			_pressToolGraphOptions = pressToolGraphOptions;
		}

		public Project Convert(Job job)
		{			
			// job.Press must be non-null, because GetPressName is called on it here.
			var project = new Project(_pressToolGraphOptions)
				{
					StrName = job.Project,
					StrPress = job.Press.GetPressName(),
					DSheetLength = job.GetSheetLength(),
					StrPaperReflLibName = job.GetPaperColorLibraryName(),
					StrPaperReflColName = job.GetPaperColorColorName(),
					EColorBarLocationFront = job.GetColorbarLocation()
				};

			if (job is JobPerfecting)
			{
				project.StrBackPaperReflLibName = ((JobPerfecting)job).GetPaperColorLibraryNameBack();
				project.StrBackPaperReflColName = ((JobPerfecting)job).GetPaperColorColorNameBack();

				project.ArrStrBackInkColorNames = ExtractColorNamesFromInks(((JobPerfecting)job).GetInkWellsInterfaceBack().GetAllInks());
				project.ArrStrBackColorLibraryNames = ExtractColorGroupsFromInks(((JobPerfecting)job).GetInkWellsInterfaceBack().GetAllInks());

				// Color bar definition 0 is the bottom bar and 1 the top bar; the top bar is read
				// only for a two-tiered bar, and that check is made on the job as a whole for both
				// sides.
				project.StrColorBarBackBottom = ((JobPerfecting)job).GetColorBarDefinitionsBack()[0].Name;
				project.EColorBarAlignmentBack = ((JobPerfecting)job).GetRecognitionScanHolderBack().Alignment;
				if (job.IsTwoTieredColorBar())
				{
					project.StrColorBarBackTop = ((JobPerfecting)job).GetColorBarDefinitionsBack()[1].Name;
				}
				project.EColorBarLocationBack = ((JobPerfecting)job).GetBackSideColorBarLocation();
			}

			SetWideTolerance(job, project);

			project.StrColorBarFrontBottom = job.GetColorBarDefinition(0u).Name;

			if (job.IsTwoTieredColorBar())
			{
				project.StrColorBarFrontTop = job.GetColorBarDefinition(1u).Name;
			}

			project.dAlignmentOffsetMM = job.GetPressSheet().GetAlignmentOffsetMM();
			project.eSheetAlignment = job.GetPressSheet().GetPressSheetAlignment();
			project.EColorBarAlignmentFront = job.GetRecognitionScanHolder().Alignment;

			project.ArrStrFrontInkColorNames = ExtractColorNamesFromInks(job.GetInkWellsInterface().GetAllInks());
			project.ArrStrFrontColorLibraryNames = ExtractColorGroupsFromInks(job.GetInkWellsInterface().GetAllInks());


			// Each note becomes a tag through its ToString, in the same order; a job with no notes
			// gives an empty array.
			Note[] notes = job.GetJobNotes();
			project.ArrStrTags = new string[notes.Length];
			for (int i = 0; i < notes.Length; i++)
				project.ArrStrTags[i] = notes[i].ToString();

			project.BReStateAllSheetOnOk = job.ReStateAllSheetOnOK();
			project.EIllObs = job.GetIllumOBS();

			project.EDeltaECalculation		    = job.GetDefaultDeltaECalculation();
			project.EDensityStatus			    = job.GetDensityStatus();
			project.BUseDensityOnlyDuringMakeReady = job.UseDensityOnlyWhenOKSheetNotSet();
			
			project.Tracker						= job.GetAttributeTracker();
			project.bAssumePaperBeforeFirstPatch = job.UsePaperBeforeFirstPatch();
			project.bMinusPaper					= job.UsingMinusPaper();
			project.dLDeltaECMC					= job.GetLDeltaECMC();
			project.dCDeltaECMC					= job.GetCDeltaECMC();
			project.dKLDeltaECIE94				= job.GetLDeltaECIE94();
			project.dKCDeltaECIE94				= job.GetCDeltaECIE94();
			project.dKLDeltaECIE2000			= job.GetLDeltaECIE2000();
			project.dKCDeltaECIE2000			= job.GetCDeltaECIE2000();
			project.dCompensationFactorForDotGain  = job.GetCompensationFactorForDotGain();
			project.eVerbalColor				= job.GetVerbalColorType();

			project.CalSpaceType				= job.GetCalibrationSpaceType();
			// -1 marks a project with no profiling target.
			if (job.ProfilingTarget != null)
			{
				project.iProfilingTargetID = job.ProfilingTarget.ID;
			}
			else
			{
				project.iProfilingTargetID = -1;
			}
			project.rProfilingEnvironment		= job.ProfilingEnvironment;
			project.rProfilingOptions			= job.ProfilingOptions;
			
			SetMakeOKStatuses(job, project);

			return project;
		}

		private static void SetMakeOKStatuses(Job job, Project project)
		{
			// For perfecting jobs the boolean argument picks the side: true reads the front and
			// false the back, the same convention SetWideTolerance uses.
			if (job is JobPerfecting)
			{
				project.ArrSelectedForMakeOKStatusesFront = ((JobPerfecting)job).GetInkWellsInterface(true).GetSelectedMakeOKInkStatuses();
				project.ArrSelectedForMakeOKStatusesBack = ((JobPerfecting)job).GetInkWellsInterface(false).GetSelectedMakeOKInkStatuses();
			}
			else
			{
				project.ArrSelectedForMakeOKStatusesFront = job.GetInkWellsInterface().GetSelectedMakeOKInkStatuses();
			}
		}

		private static void SetWideTolerance(Job job, Project project)
		{
			if (job is JobPerfecting)
			{
				project.dWideToleranceFactorFront = ((JobPerfecting)job).GetWideToleranceFactor(true).GetWideTolerance();
				project.dWideToleranceFactorBack = ((JobPerfecting)job).GetWideToleranceFactor(false).GetWideTolerance();
			}
			else
			{
				project.dWideToleranceFactorFront = job.GetWideToleranceFactor().GetWideTolerance();
			}
		}

		private static string[] ExtractColorGroupsFromInks(Ink[] inks)
		{				
			// The result has the same length as inks, and a null ink leaves a null entry. For
			// example, inks {A, null, B} gives {group of A, null, group of B}, which keeps
			// positions aligned with ExtractColorNamesFromInks.
			var arr = new string[inks.Length];
			for(int i=0; i<inks.Length; i++)
			{
				if(inks[i] != null)
					arr[i] = inks[i].GetColorGroupName();
			}		
			return arr;
		}

		private static string[] ExtractColorNamesFromInks(Ink[] inks)
		{						
			// Follows the same position-keeping rule as ExtractColorGroupsFromInks, using
			// InkUniqueName.
			var arr = new string[inks.Length];
			for(int i=0; i<inks.Length; i++)
			{
				if(inks[i] != null)
					arr[i] = inks[i].InkUniqueName;
			}		
			return arr;
		}

	}
}
