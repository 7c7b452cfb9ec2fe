/*
 * Writes a CLF text file for one measured job: a header of job and press details, unit color
 * lines, column identifiers, and then per-key rows of actual and reference densities, actual and
 * reference LAB values, and limits. Write stores the job and the front and back density holders in
 * fields, opens one StreamWriter, and calls the section writers in a fixed order, each appending
 * to that shared writer. On perfecting presses each per-key section puts both sides on one row,
 * back first for PRESS_PERFECTING_REVERSE and front first otherwise, and pads a side with zero
 * groups where it has no entry for a key. A nested NUnit fixture writes a normal job and three
 * perfecting jobs built from mocks, then compares each output byte by byte with a stored reference
 * file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using ATSII.ContinuousMeasurement;

using ATSIICore.Density;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Inks;

using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Calculators;
using AlraLio.Utility.IniFile;

using ColorBar;

using NUnit.Framework;

using Rhino.Mocks;
using Rhino.Mocks.Constraints;


namespace ATSIICore.OutputGenerator
{
	/// <summary>
	/// Holds per-call state in fields, so one instance should run only one Write at a time; every
	/// section writer reads those fields rather than taking arguments.
	/// </summary>
	public class FileWriterCLF : IFileWriterCLF
	{
		/// <summary>
		/// Supplies sheet count, sheet data, column lines, printing-unit counts and density
		/// rounding; the constructor taking no arguments leaves it null.
		/// </summary>
		private readonly FileWriterCLFUtility m_fileWriterCLFUtility;
		/// <summary>
		/// Decides only whether the CalibrationStandard line is written into the Origin section.
		/// </summary>
		private readonly IPostScanOptions _postScanOptions;
		/// <summary>
		/// Job being written; set by Init at the start of each Write and dereferenced by every
		/// section writer.
		/// </summary>
		private Job m_jobInfo;
		/// <summary>
		/// Either holder may be null when only one side was measured; the value writers then fall
		/// back to column lines from the utility or to zero padding for that side.
		/// </summary>
		private JobAndDensityInfoHolder m_jobAndDensityInfoHolderFront;
		private JobAndDensityInfoHolder m_jobAndDensityInfoHolderBack;
		/// <summary>
		/// Only passed on to FileWriterUtil.GetScanningSide to choose the Scanside value.
		/// </summary>
		private bool m_isContinuousPerfectingEnabled;
		/// <summary>
		/// Created fresh in each Write and closed at its end; the nested test fixture can reach
		/// this private field and closes it again in TearDown.
		/// </summary>
		private StreamWriter m_writer;

		private const string PCSZ_CLFORIGIN = "[Origin]\r\r\n";		//note double \r\r\n is for windows editor bug..need the first \r so \n actually goes to next line
		private const string PCSZ_CLFVERSION = "Version=";
		private const string PCSZ_TIMECOMMENT = ";This corresponds to ";
		private const string PCSZ_DATETIME = "DateTime=";
		private const string PCSZ_PRESS_STATUS = "PressStatus=";
		private const string PCSZ_JOB_POLARIZATION = "Polarization=";
		private const string PCSZ_SCANSIDE = "Scanside=";
		private const string PCSZ_CALIBRATION_STANDARD = "CalibrationStandard=";
		private const string PCSZ_PROJECTNAME = "ProjectName=";
		private const string PCSZ_JOBNAME = "JobName=";
		private const string PCSZ_SHEETID = "SheetID=";
		/// <summary>
		/// Value written after "Version=" in the Origin section.
		/// </summary>
		private const string PCSZ_FILEVERSION = "1.02";
		private const string PCSZ_MODE = "Mode=";
		private const string PCSZ_UNIT = "[Unit Color Information]\r\r\n";

		private const string PCSZ_COLUMNID = "[Density Column Identification]\r\r\n";
		private const string PCSZ_INKVSKEYS = "[Ink density vs. keys]\r\n";
		private const string PCSZ_REFINKVSKEYS = "[Reference Density vs. keys]\r\r\n";
		private const string PCSZ_LABVSKEYS = "[LAB vs. keys]\r\n";
		private const string PCSZ_REFLABVSKEYS = "[Reference LAB vs. keys]\r\r\n";
		private const string PCSZ_LIMITS	= "[Limits vs. keys]\r\r\n";

		/// <summary>
		/// Written once before the per-side column lines, so the lines supplied by the holders or
		/// the utility describe the columns that follow column 0.
		/// </summary>
		private const string PCSZ_COLUMNZERO = "Column0 = Key Number\r\r\n";

		/// <summary>
		/// m_jobInfo stays null until Write calls Init, so no section writer can run before Write.
		/// </summary>
		public FileWriterCLF(FileWriterCLFUtility fileWriterCLFUtility, IPostScanOptions postScanOptions) {
			m_fileWriterCLFUtility = fileWriterCLFUtility;
			_postScanOptions = postScanOptions;
			m_jobInfo = null;
		}

		#region TestFile Mock Stub
		/// <summary>
		/// Leaves the utility and options null; a Write on an instance built this way fails when
		/// WriteOrigin first uses them.
		/// </summary>
		public FileWriterCLF() {
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Must run before any section writer, because they all read these fields instead of taking
		/// parameters.
		/// </summary>
		private void Init(Job job, JobAndDensityInfoHolder jobAndDensityInfoHolderFront, JobAndDensityInfoHolder jobAndDensityInfoHolderBack, bool isContinuousPerfectingEnabled) {
			m_jobInfo = job;
			m_jobAndDensityInfoHolderFront = jobAndDensityInfoHolderFront;
			m_jobAndDensityInfoHolderBack = jobAndDensityInfoHolderBack;
			m_isContinuousPerfectingEnabled = isContinuousPerfectingEnabled;
		}

		#endregion


		/// <summary>
		/// Section order here fixes the file layout: Origin, unit colors, column IDs, actual
		/// densities, actual LAB, reference densities, reference LAB, then limits; the unit tests
		/// compare byte by byte against stored files, so reordering or changing spacing breaks
		/// them.
		/// </summary>
		public void Write(string strFileName, Job job, JobAndDensityInfoHolder jobAndDensityInfoHolderFront, JobAndDensityInfoHolder jobAndDensityInfoHolderBack, bool isContinuousPerfectingEnabled) {
			Init(job, jobAndDensityInfoHolderFront, jobAndDensityInfoHolderBack, isContinuousPerfectingEnabled);

			// FileMode.Create truncates an existing file of the same name, so a rewrite never
			// leaves stale tail bytes.
			FileStream stream = new FileStream(strFileName, FileMode.Create, FileAccess.Write);

			// The encoding comes from FileWriterUtil, so the bytes of the file depend on that
			// encoder as well as on the text written.
			m_writer = new StreamWriter(stream, FileWriterUtil.GetEncoder());

			// Origin comes first because later sections carry no job identification of their own.
			WriteOrigin();

			WriteUnitColors();
			WriteColumnIDs();
			WriteDensityvsKeys(ECLFType.ACTUAL_VALUES);
			WriteLABvsKeys(ECLFType.ACTUAL_VALUES);
			WriteDensityvsKeys(ECLFType.REFERENCE_VALUES);
			WriteLABvsKeys(ECLFType.REFERENCE_VALUES);

			WriteLimits();
			// Flush before Close pushes the buffered text into the FileStream; Close also closes
			// the underlying stream.
			m_writer.Flush();

			m_writer.Close();

		}

		/// <summary>
		/// Virtual so a subclass can pin the clock; the test subclass returns 1970-01-01 00:00:01,
		/// which makes the DateTime line deterministic.
		/// </summary>
		protected virtual DateTime GetDateTimeNow() {
			return DateTime.Now;
		}

		protected virtual DateTime GetDateTimeUtcNow() {
			return DateTime.UtcNow;
		}

		/// <summary>
		/// Builds every header line as a string first and writes them together at the end, each
		/// ending in the same "\r\r\n" sequence as the section headers.
		/// </summary>
		private void WriteOrigin() {
			DateTime dt = GetDateTimeNow();
			string comment = PCSZ_TIMECOMMENT;

			//this line doesn't exactly match the CGATS ftw format, but it's a comment and doesn't have to		
			comment += dt.ToString("dddd, MMMM dd, yyyy, HH:mm:ss tt");
			comment += "\r\r\n";

			// Created with no DateTimeKind, so the subtraction below compares raw clock values and
			// ignores time zone.
			DateTime epoch = new DateTime(1970, 1, 1);

			string strDateTime = PCSZ_DATETIME;
			// A tick is 100 nanoseconds, so dividing by 10,000,000 truncates to whole seconds;
			// with the test clock 1970-01-01 00:00:01 the difference is 10,000,000 ticks and the
			// line reads "DateTime=1".
			long epochTime = dt.Subtract(epoch).Ticks / 10000000;
			strDateTime += epochTime + "";
			strDateTime += "\r\r\n";

			string strProject = PCSZ_PROJECTNAME + m_jobInfo.Project + "\r\r\n";
			string strJob = PCSZ_JOBNAME + m_jobInfo.GetJobName() + "\r\r\n";

			// Despite the SheetID label, the value written is the utility's sheet count for the
			// job.
			int iNumOfSheetSides = m_fileWriterCLFUtility.GetNumberOfSheets(m_jobInfo);
			string numOfSheets = PCSZ_SHEETID + iNumOfSheetSides + "\r\r\n";

			string clfVersion = PCSZ_CLFVERSION;
			clfVersion += PCSZ_FILEVERSION;
			clfVersion += "\r\r\n";

			var sheetData = m_fileWriterCLFUtility.GetSheetData(m_jobInfo);
			
			// Writes 1 only for a sheet in the EProduction state; every other state, such as
			// make-ready states, writes 0.
			int pressStatus = sheetData.GetState() == ESheetState.EProduction ? 1 : 0;

			string pressStatusStr = PCSZ_PRESS_STATUS + pressStatus + "\r\r\n";

			// Depends on both the job and the continuous-perfecting flag captured by Init.
			string strSide = FileWriterUtil.GetScanningSide(m_jobInfo, m_isContinuousPerfectingEnabled);
			string side = PCSZ_SCANSIDE + strSide + "\r\r\n";

			int iPolarized = m_jobInfo.IsPolarized ? 1 : 0;
			string strPolarization = PCSZ_JOB_POLARIZATION + iPolarized + "\r\r\n";

			// Built unconditionally but written only when the post-scan option below asks for it.
			string strCalSpace = PCSZ_CALIBRATION_STANDARD + CalibrationSpaceTypeStrings.GetCalSpaceDescription(m_jobInfo.GetCalibrationSpaceType()) + "\r\r\n";

			// Fixed write order of the header lines; CalibrationStandard, when present, always
			// lands just before the blank line that closes the section.
			m_writer.Write(PCSZ_CLFORIGIN);
			m_writer.Write(comment);
			m_writer.Write(strDateTime);
			m_writer.Write(strProject);
			m_writer.Write(strJob);
			m_writer.Write(numOfSheets);
			m_writer.Write(clfVersion);
			m_writer.Write(pressStatusStr);
			m_writer.Write(side);
			m_writer.Write(strPolarization);
			// Toggling this option adds or removes one whole line, so files written with different
			// settings differ in length.
			if ( _postScanOptions.IsTagCLFCalibrationStandard() )
			{
				m_writer.Write(strCalSpace);
			}
			// Blank line ends the Origin section.
			m_writer.Write("\r\r\n");
		}

		private void WriteUnitColors() {
			m_writer.Write("\r\r\n");			//should already end in /r, but seems the \r is off somwhere and data can get messsed up.
			m_writer.Write(PCSZ_UNIT);

			// Reverse perfecting lists back-side units first, matching the back-first order used
			// for column IDs and values below.
			if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING_REVERSE){
				WriteUnitColorLines(m_jobAndDensityInfoHolderBack, m_jobAndDensityInfoHolderFront );
			} else {
				WriteUnitColorLines(m_jobAndDensityInfoHolderFront, m_jobAndDensityInfoHolderBack );
			}

		}

		/// <summary>
		/// A null holder is skipped entirely, so a side without a holder contributes no unit color
		/// lines.
		/// </summary>
		private void WriteUnitColorLines(JobAndDensityInfoHolder firstHolder, JobAndDensityInfoHolder secondHolder) {
			if(firstHolder != null) {
				WriteLines(firstHolder.GetUnitColorLines());
			}
			if(secondHolder != null) {
				WriteLines(secondHolder.GetUnitColorLines());
			}
		}

		/// <summary>
		/// Lines are written exactly as the holder or utility built them, so each must already
		/// carry its own line ending.
		/// </summary>
		private void WriteLines(ArrayList alLines) {
			foreach(string strLine in alLines) {
				m_writer.Write(strLine);
			}
		}

		/// <summary>
		/// Writes the Mode line, then column 0, then one block of column lines per side, with the
		/// second side's numbering continuing after the first.
		/// </summary>
		private void WriteColumnIDs() {
			m_writer.Write("\r\r\n");
			m_writer.Write(PCSZ_COLUMNID);

			//MinusPaper
			string minusPaper = PCSZ_MODE;					
			// Mode is "relative" when the job subtracts paper (minus paper) and "absolute"
			// otherwise.
			if(!m_jobInfo.UsingMinusPaper()){
			   minusPaper += "absolute";
			}else{
			   minusPaper += "relative";
			}
			minusPaper += "\r\r\n";
			m_writer.Write(minusPaper);
			

			// Column 0 is the key number, matching the key written at the start of each value row
			// by WriteValuesVsKeysToWriter.
			m_writer.Write(PCSZ_COLUMNZERO);

			// The count returned for the first side becomes the starting column number for the
			// second; for example, if the back side writes 4 lines, the front side's columns start
			// from 4.
			if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING_REVERSE){
				int iColumns = WriteColumnId(m_jobAndDensityInfoHolderBack, false, 0);
				WriteColumnId(m_jobAndDensityInfoHolderFront, true, iColumns);
			} else if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING || m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_SUPER_PERFECTING){
				int iColumns = WriteColumnId(m_jobAndDensityInfoHolderFront, true,  0);
				WriteColumnId(m_jobAndDensityInfoHolderBack, false, iColumns);
			} else {
				// Non-perfecting presses take the front unit count and starting column 0 from the
				// utility and do not use the holders here.
				WriteLines(m_fileWriterCLFUtility.GetColumnInformationForSide(
					m_jobInfo, 
					m_jobInfo.GetInkWellsInterface(), 
					m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(m_jobInfo.Press, /*front*/ true), 
					false, 0));
			}

		}

		/// <summary>
		/// Returns how many lines were written so the caller can offset the other side's column
		/// numbers.
		/// </summary>
		private int WriteColumnId(JobAndDensityInfoHolder jobAndDensityInfoHolder, bool isFront, int nStartingColumnNumber) {
			ArrayList alLines;
			if(jobAndDensityInfoHolder != null) {
				alLines = jobAndDensityInfoHolder.GetColumnIdLines();
			} else {
				// Reached only for a side without a holder, which happens only on the perfecting
				// branches, so the job is cast to JobPerfecting to get that side's ink wells.
				JobPerfecting jobTemp = (JobPerfecting) m_jobInfo;
				alLines = m_fileWriterCLFUtility.GetColumnInformationForSide(
					m_jobInfo,
					jobTemp.GetInkWellsInterface(isFront), 
					m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(m_jobInfo.Press, isFront), 
					true, nStartingColumnNumber);
			}			
			WriteLines(alLines);

			// The line count doubles as the number of columns this side used.
			return alLines.Count;
		}

		/// <summary>
		/// Writes a section header, a Stock line with the paper density, then one row per key from
		/// both sides' dictionaries.
		/// </summary>
		private void WriteDensityvsKeys(ECLFType eType) {
			string strHeader;
			AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT paperDensity;

			if(eType == ECLFType.ACTUAL_VALUES) {
				strHeader = PCSZ_INKVSKEYS;
				// Both value types use the job's paper density for the Stock line; only the header
				// and the dictionaries differ between them.
				paperDensity = m_jobInfo.GetPaperColorData().GetDensity();
				m_fileWriterCLFUtility.ConvertDensitiesToCorrectNumberOfSigDigits(ref paperDensity);
			} else if(eType == ECLFType.REFERENCE_VALUES) {
				strHeader = PCSZ_REFINKVSKEYS;
				paperDensity = m_jobInfo.GetPaperColorData().GetDensity();
				m_fileWriterCLFUtility.ConvertDensitiesToCorrectNumberOfSigDigits(ref paperDensity);
			} else {
				// Only ACTUAL_VALUES and REFERENCE_VALUES are written; any other value aborts
				// before anything is written for this section.
				throw new ApplicationException(String.Format("Unsupported CLF type [{0}]", eType));
			}

			m_writer.Write("\r\r\n");
			m_writer.Write(strHeader);

			StringBuilder sb = new StringBuilder();
			// Nine channels v, c, m, y, r, g, b, h1, h2, each with at least one integer digit and
			// exactly three decimals and followed by two spaces; for example, 12.3456 becomes
			// "12.346" and 0.15 becomes "0.150".
			sb.Append("Stock ").AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.v).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.c).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.m).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.y).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.r).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.g).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.b).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.h1).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:#####0.000}", paperDensity.h2).Append("  ")
				;

			m_writer.Write(sb.ToString());
			m_writer.Write("\r\r\n");

			// Nine "0.000  " groups, one per channel in the Stock line, so a missing key is padded
			// with the same number of columns as a real entry per printing unit.
			string strEmptyValues = "0.000  0.000  0.000  0.000  0.000  0.000  0.000  0.000  0.000  ";

			IDictionary<int, string> dictValuesKeyBack;
			IDictionary<int, string> dictValuesKeyFront;

			// Reverse perfecting passes back as the first dictionary and front as the second, with
			// unit counts swapped to match.
			if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING_REVERSE){
				dictValuesKeyBack = GetDensityKeyReferenceEntries(eType, m_jobAndDensityInfoHolderBack);
				dictValuesKeyFront = GetDensityKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);

				WriteValuesVsKeysToWriter(
					m_jobInfo, dictValuesKeyBack, dictValuesKeyFront, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed,
					strEmptyValues);
			} else if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING || m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_SUPER_PERFECTING){
				dictValuesKeyFront = GetDensityKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);
				dictValuesKeyBack = GetDensityKeyReferenceEntries(eType, m_jobAndDensityInfoHolderBack);

				WriteValuesVsKeysToWriter(
					m_jobInfo, dictValuesKeyFront, dictValuesKeyBack, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed,
					strEmptyValues);
			} else {				
				// Single-sided jobs pass -1 as the second unit count; the second side is written
				// only for perfecting jobs, and a loop bound of -1 writes nothing anyway.
				Dictionary<int, string> dictValuesKey = GetDensityKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);
				WriteValuesVsKeysToWriter(
					m_jobInfo, dictValuesKey, null, 
					m_jobInfo.GetInkWellsInterface().NumberOfInkWellUsed, 
					-1,
					strEmptyValues);

			}
		}

		/// <summary>
		/// Returns null for a missing holder, which WriteValuesVsKeysToWriter treats as a side with
		/// no entries for any key; despite the name, the actual-values branch returns the actual
		/// entries.
		/// </summary>
		private static Dictionary<int, string> GetDensityKeyReferenceEntries(ECLFType eType, JobAndDensityInfoHolder jobAndDensityInfoHolder) {
			if(jobAndDensityInfoHolder == null) {
				return null;
			} else if(eType == ECLFType.ACTUAL_VALUES) {
				return jobAndDensityInfoHolder.GetDensityKeyActualEntries();
			} else if(eType == ECLFType.REFERENCE_VALUES) {
				return jobAndDensityInfoHolder.GetDensityKeyReferenceEntries();
			} else {
				throw new ApplicationException(String.Format("Unsupported CLF type [{0}]", eType));
			}
		}


		/// <summary>
		/// Same selection as for densities, but over LAB entries; a null holder again yields null
		/// so that side is zero-padded.
		/// </summary>
		private static Dictionary<int, string> GetLabKeyReferenceEntries(ECLFType eType, JobAndDensityInfoHolder jobAndDensityInfoHolder) {
			if(jobAndDensityInfoHolder == null) {
				return null;
			} else if(eType == ECLFType.ACTUAL_VALUES) {
				return jobAndDensityInfoHolder.GetLabKeyActualEntries();
			} else if(eType == ECLFType.REFERENCE_VALUES) {
				return jobAndDensityInfoHolder.GetLabKeyReferenceEntries();
			} else {
				throw new ApplicationException(String.Format("Unsupported CLF type [{0}]", eType));
			}
		}

		/// <summary>
		/// Limits have no actual/reference split, so only null-holder handling is needed.
		/// </summary>
		private static IDictionary<int, string> GetLimitsEntries(JobAndDensityInfoHolder jobAndDensityInfoHolder) {
			if(jobAndDensityInfoHolder == null) {
				return null;
			} else {
				return jobAndDensityInfoHolder.GetLimitsEntries();
			}
		}

		/// <summary>
		/// Writes a header, a Stock line with the paper L, a and b, then one row per key of LAB
		/// entries.
		/// </summary>
		private void WriteLABvsKeys(ECLFType eType) {

			string strHeader;
			// Stays at its default zeros when the job has no paper target, giving a Stock line of
			// three "0.000" values.
			CIELABCOORD labPaper = new CIELABCOORD();

			// The paper LAB comes from GetPaper, while the density section uses GetPaperColorData.
			TargetColor refColor = m_jobInfo.GetPaper();
			if (refColor != null)
			{
				labPaper = refColor.ColorData.GetLab();
			}
			
			// Both branches round L, a and b to three decimals before formatting, so the
			// fixed-point format below does no further rounding of its own.
			if(eType == ECLFType.ACTUAL_VALUES) {
				strHeader = PCSZ_LABVSKEYS;
				labPaper.L = MathEx.Round(labPaper.L, 3);
				labPaper.a = MathEx.Round(labPaper.a, 3);
				labPaper.b = MathEx.Round(labPaper.b, 3); 
			} else if(eType == ECLFType.REFERENCE_VALUES) {
				strHeader = PCSZ_REFLABVSKEYS;
				labPaper.L = MathEx.Round(labPaper.L, 3);
				labPaper.a = MathEx.Round(labPaper.a, 3);
				labPaper.b = MathEx.Round(labPaper.b, 3); 
			} else {
				throw new ApplicationException("Wrong Type");
			}

			m_writer.Write("\r\r\n");
			m_writer.Write(strHeader);

			StringBuilder sb = new StringBuilder();
			// Stock is followed by two spaces here but by one space in the density section; the
			// stored reference files expect exactly that.
			sb.Append("Stock  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:####0.000}", labPaper.L).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:####0.000}", labPaper.a).Append("  ")
				.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:####0.000}", labPaper.b).Append("  ")
				;

			m_writer.Write(sb.ToString());
			m_writer.Write("\r\r\n");

			// Three zero groups, one per L, a, b column.
			string strEmptyValues = "0.000  0.000  0.000  ";

			IDictionary<int, string> dictValuesKeyBack;
			IDictionary<int, string> dictValuesKeyFront;

			// Same side ordering as the density section: back first for reverse perfecting.
			if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING_REVERSE){
				dictValuesKeyBack = GetLabKeyReferenceEntries(eType, m_jobAndDensityInfoHolderBack);
				dictValuesKeyFront = GetLabKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);

				WriteValuesVsKeysToWriter(m_jobInfo, 
					dictValuesKeyBack, dictValuesKeyFront, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed,
					strEmptyValues);
			} else if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING || m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_SUPER_PERFECTING){
				dictValuesKeyFront = GetLabKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);
				dictValuesKeyBack = GetLabKeyReferenceEntries(eType, m_jobAndDensityInfoHolderBack);

				WriteValuesVsKeysToWriter(m_jobInfo, 
					dictValuesKeyFront, dictValuesKeyBack, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed,
					strEmptyValues);
			} else {				
				// Single-sided jobs read only the front holder.
				IDictionary<int, string>  dictValuesKey = GetLabKeyReferenceEntries(eType, m_jobAndDensityInfoHolderFront);
				WriteValuesVsKeysToWriter(m_jobInfo, 
					dictValuesKey, null, 
					m_jobInfo.GetInkWellsInterface().NumberOfInkWellUsed, 
					-1,
					strEmptyValues);
			}


		}

		/// <summary>
		/// Key range start across both sides; at least one holder must be non-null, since a null
		/// front holder sends the call to the back holder.
		/// </summary>
		private int GetFirstKey() {
			if(m_jobAndDensityInfoHolderFront == null) {
				return m_jobAndDensityInfoHolderBack.GetFirstKey();
			} else if(m_jobAndDensityInfoHolderBack == null) {
				return m_jobAndDensityInfoHolderFront.GetFirstKey();
			}
			// With both holders present the lower first key is used; for example, front keys 3..20
			// and back keys 1..18 start the rows at key 1.
			return Math.Min(m_jobAndDensityInfoHolderFront.GetFirstKey(), m_jobAndDensityInfoHolderBack.GetFirstKey());
		}

		private int GetLastKey() {
			if(m_jobAndDensityInfoHolderFront == null) {
				return m_jobAndDensityInfoHolderBack.GetLastKey();
			} else if(m_jobAndDensityInfoHolderBack == null) {
				return m_jobAndDensityInfoHolderFront.GetLastKey();
			}
			return Math.Max(m_jobAndDensityInfoHolderFront.GetLastKey(), m_jobAndDensityInfoHolderBack.GetLastKey());
		}

		/// <summary>
		/// Writes one row for every key from the lowest first key to the highest last key of both
		/// holders, so keys missing on a side still get a row padded with empty groups.
		/// </summary>
		private void WriteValuesVsKeysToWriter(IJobSheetSide job, IDictionary<int, string> keyReferenceEntriesFirst, IDictionary<int, string> keyReferenceEntriesSecond, int iFirstTotalPrintingUnits, int iSecondTotalPrintingUnits, string emptyValues) {
			int iFirstKey = GetFirstKey();
			int iLastKey = GetLastKey();

			// Inclusive range; with front 3..20 and back 1..18 this writes rows 1 through 20.
			for(int i = iFirstKey; i <= iLastKey; ++i) {
				m_writer.Write(i + "     ");

				// A missing dictionary or key writes emptyValues once per printing unit; for
				// example, 3 units with the LAB pattern gives nine "0.000" values, keeping columns
				// aligned with rows that have data.
				if(keyReferenceEntriesFirst == null || !keyReferenceEntriesFirst.ContainsKey(i)) {
					for(int j = 0; j < iFirstTotalPrintingUnits; ++j) {
						m_writer.Write(emptyValues);
					}
				} else {
					m_writer.Write(keyReferenceEntriesFirst[i]);
				}

				// The second side is written only when the job reports itself as perfecting, so
				// single-sided jobs never touch the null second dictionary.
				if(job.IsPerfecting()){
					if(keyReferenceEntriesSecond == null || !keyReferenceEntriesSecond.ContainsKey(i)) {
						for(int k = 0; k < iSecondTotalPrintingUnits; ++k) {
							m_writer.Write(emptyValues);
						}
					} else {
						m_writer.Write(keyReferenceEntriesSecond[i]);
					}
				}

				m_writer.Write("\r\r\n");
			}
		}

		/// <summary>
		/// Four zero groups pad a missing key in the limits section.
		/// </summary>
		private void WriteLimits() {
			m_writer.Write("\r\r\n");
			m_writer.Write(PCSZ_LIMITS);
			// Four "0.000  " groups per printing unit, the width of one limits entry.
			string strEmptyValues = "0.000  0.000  0.000  0.000  ";
			IDictionary<int, string> dictValuesKeyBack;
			IDictionary<int, string> dictValuesKeyFront;

			if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING_REVERSE){

				dictValuesKeyBack = GetLimitsEntries(m_jobAndDensityInfoHolderBack);
				dictValuesKeyFront = GetLimitsEntries(m_jobAndDensityInfoHolderFront);

				WriteValuesVsKeysToWriter(m_jobInfo, dictValuesKeyBack, dictValuesKeyFront, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed,  ((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed, strEmptyValues);
			} else if(m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_PERFECTING || m_jobInfo.Press.GetPressType() == PressInterface.EPressType.PRESS_SUPER_PERFECTING){

				dictValuesKeyFront = GetLimitsEntries(m_jobAndDensityInfoHolderFront);
				dictValuesKeyBack = GetLimitsEntries(m_jobAndDensityInfoHolderBack);

				WriteValuesVsKeysToWriter(m_jobInfo, dictValuesKeyFront, dictValuesKeyBack, 
					((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ true).NumberOfInkWellUsed, ((JobPerfecting) m_jobInfo).GetInkWellsInterface(/*front*/ false).NumberOfInkWellUsed, strEmptyValues);
			} else {
				
				IDictionary<int, string> dictValuesKey = GetLimitsEntries(m_jobAndDensityInfoHolderFront);
				WriteValuesVsKeysToWriter(m_jobInfo, dictValuesKey, null,  m_jobInfo.GetInkWellsInterface().NumberOfInkWellUsed,
					-1, 
					strEmptyValues);
			}

		}

		/// <summary>
		/// Writes each job to a file under UnitTestFiles, reopens it for reading, and compares it
		/// byte for byte with a stored reference; TearDown closes and deletes the generated file.
		/// </summary>
		[TestFixture]
		public class FileWriterCLFTest
		{
			public string m_fileName;
			public FileStream m_stream;
			public FileWriterCLF m_writer;
			public DensityCollectorMapMock m_densitymap;

			#region Setup/Teardown
			[SetUp]
			public void SetUp() {}

			/// <summary>
			/// Closes the read stream first, then the writer, then deletes the generated file, so
			/// each test can rewrite the same file name.
			/// </summary>
			[TearDown]
			public void TearDown() {
				try {
					if(m_stream != null) {
						m_stream.Close();
					}
				} finally {
					// Closing the writer again after Write closed it is harmless; any exception,
					// including one when no writer was created, is printed instead of hiding an
					// earlier test failure.
					try {
						m_writer.m_writer.Close();
					} catch(Exception e) {
						Console.WriteLine("Exception while closing writer:  " + e);
					}
					// Runs in the finally block, so the file is removed even if closing failed.
					if(File.Exists(m_fileName)) {
						File.Delete(m_fileName);
					}
				}
			}
			#endregion

			#region Actual Tests


			/// <summary>
			/// Covers front and back holders on a PRESS_PERFECTING press, where rows list front
			/// values before back values.
			/// </summary>
			[Test]
			public void testFormattingAndData_PerfectingJob() {
				string testFile = @"UnitTestFiles\TestCLFFormat_PerfectingJob.clf";
				WritePerfectingJob();
				assertFormattingAndData(testFile);
			}

			/// <summary>
			/// Back holder is null, so back columns come from the utility and back values are
			/// zero-padded.
			/// </summary>
			[Test]
			public void testFormattingAndData_PerfectingJob_TopOnly() {
				string testFile = @"UnitTestFiles\TestCLFFormat_PerfectingJob_TopOnly.clf";
				WritePerfectingJob_TopOnly();
				assertFormattingAndData(testFile);
			}

			/// <summary>
			/// Front holder is null, so GetFirstKey and GetLastKey take their range from the back
			/// holder alone.
			/// </summary>
			[Test]
			public void testFormattingAndData_PerfectingJob_BackOnly() {
				string testFile = @"UnitTestFiles\TestCLFFormat_PerfectingJob_BackOnly.clf";
				WritePerfectingJob_BackOnly();
				assertFormattingAndData(testFile);
			}


			/// <summary>
			/// Covers a non-perfecting press, where only the front holder is written and no second
			/// side appears.
			/// </summary>
			[Test]
			public void testFormattingAndData_NormalJob() {
				string testFile = "UnitTestFiles\\TestCLFFormat.clf";
				WriteNormalJob();
				assertFormattingAndData(testFile);
			}
			#endregion

			#region Setup
			/// <summary>
			/// Builds a sheet of three zones with fixed measurements: each patch's 31 values are a
			/// single constant, so each patch is easy to recognize in the output.
			/// </summary>
			public Sheet GetTestSheet() {
				SheetMock sheetMock = new SheetMock(new DateTime(1969, 1, 1, 0, 0, 0));


				// write iso layout job for test
				double[] arrVWhole = new double[31];
				double[] arrVTop = new double[31];
				double[] arrVBack = new double[31];
				double[] arrVBottom = new double[31];
				double[] arrVAll = new double[31];

				int i;
				// Fills every array with its own constant: 1 for the top patch, 2 for the back
				// patch, 3 for the bottom patch, 4 unused here, and 5 for the gray patch.
				for(i = 0 ; i < 31; ++i) {
					arrVTop[i] = 1;
					arrVBack[i] = 2;
					arrVBottom[i] = 3;
					arrVAll[i] = 4;
					arrVWhole[i] = 5;
				}

				// Each PatchMeasured wraps a patch definition and its fixed ColorData; the
				// remaining numeric arguments differ per patch.
				ColorBar.Patch patchTop = Patch.CreateSolid(1, 5, 5, true, 1);
				PatchMeasured measuredPatchTop = new PatchMeasured(patchTop, new ColorData(arrVTop, EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), 5.5, 5, true, 1);

				ColorBar.Patch patchBack = Patch.CreateSolid(1, 5, 5, true, 2);
				PatchMeasured measuredPatchBack = new PatchMeasured(patchBack, new ColorData(arrVBack, EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), 10.5, 5, true, 1);

				ColorBar.Patch patchBottom = Patch.CreatePaper(5, 5, true, 3);
				PatchMeasured measuredPatchBottom = new PatchMeasured(patchBottom, new ColorData(arrVBottom, EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), 15.6, 5, false, 3);

				ColorBar.Patch patchWhole = Patch.CreateGraySolid(1, 2, 3, 5, 5, true, 4);
				PatchMeasured measuredPatchWhole = new PatchMeasured(patchWhole, new ColorData(arrVWhole, EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), 20.2, 5, false, 3);

				// Each zone gets two segments; the arrays meant for the second zone get no
				// patches, so that zone carries empty segments.
				MeasuredColorBarSegment[] arMCBSTop = new MeasuredColorBarSegment[2];
				MeasuredColorBarSegment[] arMCBSBack = new MeasuredColorBarSegment[2];
				MeasuredColorBarSegment[] arMCBSBottom = new MeasuredColorBarSegment[2];

				for(int f = 0; f < 2; ++f) {
					arMCBSTop[f] = new MeasuredColorBarSegment();
					arMCBSBack[f] = new MeasuredColorBarSegment();
					arMCBSBottom[f] = new MeasuredColorBarSegment();
				}

				// The first zone holds the two solid patches, and the third holds the gray and
				// paper patches.
				arMCBSTop[0].AddPatchMeasured(measuredPatchTop);
				arMCBSTop[1].AddPatchMeasured(measuredPatchBack);
				arMCBSBottom[0].AddPatchMeasured(measuredPatchWhole);
				arMCBSBottom[1].AddPatchMeasured(measuredPatchBottom);



				// create the measured zones, 3 in this case
				sheetMock.AppendNewZone(1, arMCBSTop);
				sheetMock.AppendNewZone(2, arMCBSBack);
				sheetMock.AppendNewZone(3, arMCBSBottom);

				return sheetMock;
			}

			/// <summary>
			/// Reads both files one byte at a time; the first differing byte fails with its offset,
			/// so a mismatch at offset 57 reports "Error Location [57]".
			/// </summary>
			private void assertFormattingAndData(string fileName) {
				FileStream testInput = null;

				try {
					testInput = new FileStream(fileName, FileMode.Open, FileAccess.Read);
					int b = testInput.ReadByte();
					int c = m_stream.ReadByte();
					int iPos = 0;
					// Stops as soon as either file ends, leaving the length check to the two
					// asserts below.
					while(b != -1 && c != -1) {
						Assert.AreEqual(b, c, "Error Location [" + iPos + "]");
						b = testInput.ReadByte();
						c = m_stream.ReadByte();
						iPos++;
					}
					// If the generated file is shorter, c is -1 while b is not, so the first
					// assert fails; if it is longer, the second does.
					Assert.AreEqual(-1, b, "Generated File does not have enough bytes");
					Assert.AreEqual(-1, c, "Generated File has too many bytes");
				} finally {
					if(testInput != null) {
						testInput.Close();
					}
				}
			}

			/// <summary>
			/// Sets up a non-perfecting job, registers a solid target for each filled ink well,
			/// builds only a front holder and writes the file.
			/// </summary>
			private void WriteNormalJob() {
				m_fileName = "UnitTestFiles\\FormatTest_Normaljob.clf";
				JobMock job = new JobMock();
				m_densitymap = new DensityCollectorMapMock();
				job.m_sheetsModel = new SheetsModelMock(GetTestSheet());
				job.SetTarTolsWrapper(new TarTolsWrapperMock());

				InkWellsInterface inkWells = job.GetInkWellsInterface();
				// Scans 16 wells from StartLocation and skips empty ones; with InkWellsMock only
				// wells 1 to 3 hold inks, so three targets are added.
				for(int iInkWell = inkWells.StartLocation; iInkWell < inkWells.StartLocation + 16; ++iInkWell) {
					Ink ink = inkWells.GetInk(iInkWell);
					if(ink != null) {
						job.GetTargetColorMap().Add(
							new TPatchSignature(EPatchType.SOLID, iInkWell, -1, -1, 100, -1, -1),
							TargetColor.CreateSolid(ink.GetColorName(), ink.GetColorGroupName(), ink.GetInkColor()));
					}
				}

				FileWriterCLFUtility utility = new FileWriterCLFUtility();
				// Holder is built after the targets are added, so it sees them; the starting
				// column comes from the utility for the front side.
				JobAndDensityInfoHolder holderFront = new JobAndDensityInfoHolder(job, m_densitymap, utility.GetStartingColumnNumberPerSide(job, true), true);

				// ATS2IniFile serves as the IPostScanOptions, so the test INI settings decide
				// whether CalibrationStandard is written.
				m_writer = new MyFileWriterCLF(utility, new ATS2IniFile(new TestingINIFileFactory()));
				m_writer.Write(m_fileName, job, holderFront, null, false);
				// Reopened after Write has closed the file, so the comparison reads the complete
				// output.
				m_stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
			}

			/// <summary>
			/// Registers targets only from the front ink wells, then builds a front holder,
			/// switches the job to its back sheet and builds a back holder.
			/// </summary>
			private void WritePerfectingJob() {
				m_fileName = "UnitTestFiles\\FormatTest_PerfectingJob.clf";
				JobPerfectingMock job = new JobPerfectingMock(new InkWellsMock(), new InkWellsMockBack());
				m_densitymap = new DensityCollectorMapMock();
				job.m_sheetsModel = new SheetsModelMock(GetTestSheet());
				job.SetTarTolsWrapper(new TarTolsWrapperMock());

				InkWellsInterface inkWells = job.GetInkWellsInterface(true);
				for(int iInkWell = inkWells.StartLocation; iInkWell < inkWells.StartLocation + 16; ++iInkWell) {
					Ink ink = inkWells.GetInk(iInkWell);
					if(ink != null) {
						job.GetTargetColorMap().Add(
							new TPatchSignature(EPatchType.SOLID, iInkWell, -1, -1, 100, -1, -1),
							TargetColor.CreateSolid(ink.GetColorName(), ink.GetColorGroupName(), ink.GetInkColor()));
					}
				}

				FileWriterCLFUtility utility = new FileWriterCLFUtility();
				JobAndDensityInfoHolder holderFront = new JobAndDensityInfoHolder(job, m_densitymap, utility.GetStartingColumnNumberPerSide(job, true), true);
				// Switching sides between the two holder constructions means the back holder is
				// created while the job is set to its back sheet.
				job.SetSheetToBack();
				JobAndDensityInfoHolder holderBack = new JobAndDensityInfoHolder(job, m_densitymap, utility.GetStartingColumnNumberPerSide(job, false), false);

				m_writer = new MyFileWriterCLF(utility, new ATS2IniFile(new TestingINIFileFactory()));
				m_writer.Write(m_fileName, job, holderFront, holderBack, false);
				m_stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
			}

			/// <summary>
			/// Same job as the full perfecting test, but only the front holder is built and the
			/// back is passed as null.
			/// </summary>
			private void WritePerfectingJob_TopOnly() {
				m_fileName = "UnitTestFiles\\FormatTest_PerfectingJob_TopOnly.clf";
				JobPerfectingMock job = new JobPerfectingMock(new InkWellsMock(), new InkWellsMockBack());
				m_densitymap = new DensityCollectorMapMock();
				job.m_sheetsModel = new SheetsModelMock(GetTestSheet());
				job.SetTarTolsWrapper(new TarTolsWrapperMock());

				InkWellsInterface inkWells = job.GetInkWellsInterface(true);
				for(int iInkWell = inkWells.StartLocation; iInkWell < inkWells.StartLocation + 16; ++iInkWell) {
					Ink ink = inkWells.GetInk(iInkWell);
					if(ink != null) {
						job.GetTargetColorMap().Add(
							new TPatchSignature(EPatchType.SOLID, iInkWell, -1, -1, 100, -1, -1),
							TargetColor.CreateSolid(ink.GetColorName(), ink.GetColorGroupName(), ink.GetInkColor()));
					}
				}

				FileWriterCLFUtility utility = new FileWriterCLFUtility();
				JobAndDensityInfoHolder holderFront = new JobAndDensityInfoHolder(job, m_densitymap, utility.GetStartingColumnNumberPerSide(job, true), true);

				m_writer = new MyFileWriterCLF(utility, new ATS2IniFile(new TestingINIFileFactory()));
				// Passing null for the back makes WriteColumnId cast the job to JobPerfecting and
				// get back-side column lines from the utility.
				m_writer.Write(m_fileName, job, holderFront, null, false);
				m_stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
			}

			/// <summary>
			/// Same job but with only a back holder; targets are still registered from the front
			/// ink wells.
			/// </summary>
			private void WritePerfectingJob_BackOnly() {
				m_fileName = "UnitTestFiles\\FormatTest_PerfectingJob_BackOnly.clf";
				JobPerfectingMock job = new JobPerfectingMock(new InkWellsMock(), new InkWellsMockBack());
				m_densitymap = new DensityCollectorMapMock();
				job.m_sheetsModel = new SheetsModelMock(GetTestSheet());
				job.SetTarTolsWrapper(new TarTolsWrapperMock());

				InkWellsInterface inkWells = job.GetInkWellsInterface(true);
				for(int iInkWell = inkWells.StartLocation; iInkWell < inkWells.StartLocation + 16; ++iInkWell) {
					Ink ink = inkWells.GetInk(iInkWell);
					if(ink != null) {
						job.GetTargetColorMap().Add(
							new TPatchSignature(EPatchType.SOLID, iInkWell, -1, -1, 100, -1, -1),
							TargetColor.CreateSolid(ink.GetColorName(), ink.GetColorGroupName(), ink.GetInkColor()));
					}
				}

				FileWriterCLFUtility utility = new FileWriterCLFUtility();
				// The job is switched to the back sheet before the only holder is built.
				job.SetSheetToBack();
				JobAndDensityInfoHolder holderBack = new JobAndDensityInfoHolder(job, m_densitymap, utility.GetStartingColumnNumberPerSide(job, false), false);

				m_writer = new MyFileWriterCLF(utility, new ATS2IniFile(new TestingINIFileFactory()));
				// A null front holder exercises the fallback paths for the front side in every
				// section.
				m_writer.Write(m_fileName, job, null, holderBack, false);
				m_stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
			}

			/* Mock for density collector*/
			public class MyDensityCollectorMock : DensityCollector
			{
				/// <summary>
				/// Ink well number taken from the patch signature's first ink well by
				/// DensityCollectorMapMock.
				/// </summary>
				private readonly int m_iInk;

				public MyDensityCollectorMock(int iInk) {
					m_iInk = iInk;
				}

				public override EDensityResponse DominantResponse {
					get {
						return EDensityResponse.CYAN_RESPONSE;
					}

					set {
					}
				}

				/// <summary>
				/// Only ink 1 in zone 1 returns the fixed densities 1 to 9; every other call goes
				/// to the base collector.
				/// </summary>
				public override DENSITYSTRUCT GetValue(int iZoneNumber) {
					if(m_iInk ==  1 && iZoneNumber == 1) {
						return new DENSITYSTRUCT(1, 2, 3, 4, 5, 6, 7, 8, 9);
					} else {
						return base.GetValue(iZoneNumber);
					}
				}

				/// <summary>
				/// Only ink 1 in zone 1 reports a value, so every other key or zone is written as
				/// missing.
				/// </summary>
				public override bool HasValue(int iZoneNumber) {
					if(m_iInk == 1 && iZoneNumber == 1) {
						return true;
					}

					return false;
				}
			}

			/// <summary>
			/// Reports every signature as present and hands out a new collector per lookup, so a
			/// value set through the indexer is discarded.
			/// </summary>
			public class DensityCollectorMapMock : DensityCollectorMap
			{
				/// <summary>
				/// The collector is keyed only by IInkWell1, so signatures sharing a first ink well
				/// get identical results.
				/// </summary>
				public override DensityCollector this[TPatchSignature key] {							
					get {
						return new MyDensityCollectorMock(key.IInkWell1);
					}
					set {
					}
				}

				public override bool ContainsKey(TPatchSignature key) {
					return true;
				}

				public override bool HasAnyCollectedDensities() {
					return true;
				}
			}

			#region Mock FileWriterCLF
			/// <summary>
			/// Pins both clocks to 1970-01-01 00:00:01 so the header time and DateTime lines match
			/// the stored reference files.
			/// </summary>
			public class MyFileWriterCLF : FileWriterCLF
			{	
				public MyFileWriterCLF(FileWriterCLFUtility fileWriterCLFUtility, IPostScanOptions postScanOptions) : base(fileWriterCLFUtility, postScanOptions) {}

				protected override DateTime GetDateTimeNow() {
					return new DateTime(1970, 1, 1, 0, 0, 1);
				}
				protected override DateTime GetDateTimeUtcNow() {
					return new DateTime(1970, 1, 1, 0, 0, 1);
				}
			}
			#endregion
			/// <summary>
			/// Non-perfecting job whose sheets model and density-only flag can be set directly by
			/// the test.
			/// </summary>
			public class JobMock : Job
			{
				public SheetsModel m_sheetsModel;
				public bool m_DensityOnlyJob;


				public JobMock() : this(new InkWellsMock()){}

				/// <summary>
				/// Uses a PRESS_NONPERFECTED press, so the writer takes the single-side branches
				/// throughout.
				/// </summary>
				private JobMock(InkWellsInterface inkWells) : base(0 /*iSaved*/, 
					"JobMock", /*iJobName, Kept here to remind people see below*/ 
					new AttributeTrackerMock(),/*attributeTracker*/
					inkWells, /*inkWells*/ PressInterface.PressFactory.Create("Belrero", "comment", PressInterface.EPressType.PRESS_NONPERFECTED, 16, 30.75, 66.5, 32,true, false, -1), 
					279, /*anilox*/
					EDensityStatus.STATUS_E, /*densityStatus*/
					EIllumObs.D50_2, /*illumObs*/
					EDeltaECalculation.CMC, /*eDeltaECalculation*/ 
					false, /*SubstractProofersContribution*/
					true, /*densityOnlyJob*/ 
					true, /*useFooterPreReleaseMode*/
					new ColorBarDefinitionWithAllTypePatchMock(),	/*iniColorBarDefinition*/
					null, /*RRSM Definition*/
					new InkWellKeyStatusTracker(/*IInkWellCount*/32, inkWells), /*keyStatusTracker*/ 
					TargetColor.CreatePaper("DefaultPaper", "SomeLib", 
					new ColorData(new double[] { 35.06, 62.8, 91.99, 104.89, 105.84, 102.00, 97.88, 95.03, 92.88, 91.96, 91.24, 90.63, 90.12, 89.64, 88.79, 88.94, 89.48, 89.57, 89.52, 89.69, 89.93, 90.10, 90.30, 90.65, 91.05, 91.42, 91.76, 92.07, 92.35, 92.64, 92.92 },
					EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08), EDensityResponse.YELLOW_RESPONSE),/*paper*/
					2, /*ReadingPaperContribution*/
					1, /*ReadingLowerMiddleInkContribution*/
					2, /*ReadingUpperMiddleInkContribution*/
					1, /*ReadingMaxInkContribution*/ 
					2, /*ReadingMinInkContribution*/
					1, /*ReadingCyanContribution*/ 
					EVerbalColorType.LCH, /*eCie94VerbalType*/
					1, /*TRCConformancePercentage*/
					null, /*m_presstSheet, Set to null on purpose*/ 
					new Dictionary<TPatchSignature, TargetColor>(), /*trtrTrapMap*/ 
					0, /*OOB flag*/
					new ToleranceFactor(1), /*toleranceFactor*/
					null, /*ProfilingTargetItem*/
					null, /*ProfilingEnvironmentItem*/
					null, /*ProfilingOptionsItem*/
					false, /*SkipNextSheet*/
					false, /*static data fields changed*/
					EStandardType.NONE, /*ColorbarStandard */
					true, /*ApplyToleranceCenterLabValue*/
					true, /*AllTolerancesSet*/
					new ATS2IniFile(new TestingINIFileFactory()), /*m_iniFile*/
					ECalSpaceType.ALRALIO08 /*CalibrationSpaceType*/
					) {	m_densityStatus = EDensityStatus.STATUS_E;
   // Minus paper is off, so the Mode line written by WriteColumnIDs reads "absolute".
   m_homeViewAttributeType = EAttributeType.ATTRIBUTE_DENSITY;
   m_bMinusPaper = false;
   m_strJobName = "JobName";
  }

				public override SheetsModel GetSheetsModelVisitor() {
					return m_sheetsModel;
				}

				/// <summary>
				/// Returns the field, which defaults to false, rather than the constructor
				/// argument.
				/// </summary>
				public override bool DensityOnlyJob {
					get { return m_DensityOnlyJob; }
				}
			}


			/// <summary>
			/// Perfecting job on a PRESS_PERFECTING press, so sections list the front side before
			/// the back side.
			/// </summary>
			public class JobPerfectingMock : JobPerfecting
			{
				public SheetsModel m_sheetsModel;
				/// <summary>
				/// Front and back get separate ink wells, color bars, key trackers, papers and trap
				/// maps; the ink wells passed in decide which inks each side reports.
				/// </summary>
				public JobPerfectingMock(InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack) :
					base(187, "JobPerfectingMock",
					new AttributeTrackerMock(),
					inkWellsFront,//InkWells
					inkWellsBack,//InkWells
					(PressInterface.PressPerfected) PressInterface.PressFactory.Create("Press", "",PressInterface.EPressType.PRESS_PERFECTING, 5,30.0, 60.0, 30, true, true, 3 /*PrintingUnitOffset*/), //Press
					279,//Anilox
					EDensityStatus.STATUS_T, // iDensity 
					EIllumObs.D50_2, // iIllum
					EDeltaECalculation.CMC, //eDeltaECalculation 
					true, // SubstractProofersContribution 
					true,  //DensityOnlyJob 
					true,  //useFooterPreReleaseMode
					new ColorBarDefinition("FrontBottom",EColorbarType.NormalBar, "", 5.0, 5.0, new ColorBarSegment(), new ApplicationOptionsMock()),//iniColorBarDefinition Front
					new ColorBarDefinition("BackBottom", EColorbarType.NormalBar, "", 5.0, 5.0, new ColorBarSegment(), new ApplicationOptionsMock()),//iniColorBarDefinition Back 
					new ColorBarDefinition("FrontTop", EColorbarType.NormalBar, "", 5.0, 5.0, new ColorBarSegment(), new ApplicationOptionsMock()),//RRSM Definition Front
					new ColorBarDefinition("BackTop", EColorbarType.NormalBar, "", 5.0, 5.0, new ColorBarSegment(), new ApplicationOptionsMock()),//RRSM Definition Back
					new InkWellKeyStatusTracker(30, inkWellsFront),//keyStatusTracker
					new InkWellKeyStatusTracker(30, inkWellsBack),//keyStatusTracker
					TargetColor.CreatePaper("Front", "Default", ATSIIConstants.GetDefaultPaperColorData(EIllumObs.D50_2, EDensityStatus.STATUS_E)),//paper
					TargetColor.CreatePaper("Back", "Default", ATSIIConstants.GetDefaultPaperColorData(EIllumObs.D50_2, EDensityStatus.STATUS_E)),//paper
					3.0f,//ReadingPaperContribution 
					2.0f,//ReadingLowerMiddleInkContribution 
					4.0f,//ReadingUpperMiddleInkContribution 
					1.0f,//ReadingMaxInkContribution 
					5.0f,//ReadingMinInkContribution 
					4.0f, //ReadingCyanContribution 
					EVerbalColorType.LCH, //eCie94VerbalType 
					1.0f, //TRCConformancePercentage 
					new PressSheet(), //m_pressSheet
					new Dictionary<TPatchSignature, TargetColor>(),//trtrTrapMapFrontSide
					new Dictionary<TPatchSignature, TargetColor>(),//trtrTrapMapBackSide
					1,//iUnitFlag, 
					2,//iOOBFlag, 
					new ToleranceFactor(1),//initolFactor, 
					new ToleranceFactor(1),//ini_tolFactorBack, 
					null, //ProfilingTargetItem 
					null, //ProfilingEnvironmentItem 
					null, //ProfilingOptionsItem 
					false, //SkipNextSheet 
					false, //Flag to indicate static data fields changed 
					EStandardType.NONE, //ColorbarStandardFront
					EStandardType.NONE, //ColorbarStandardBack 
					true, //ApplyToleranceCenterLabValue 
					true, //Flag to indicate tolerances have been set
					new ATS2IniFile(new TestingINIFileFactory()), //m_iniFile
					ECalSpaceType.ALRALIO08 //CalibrationSpaceType 
					)
				{
				}

				public override SheetsModel GetSheetsModelVisitor() {
					return m_sheetsModel;
				}
			}



			/// <summary>
			/// Every lookup returns a new TarTol built from the same fixed values, and every
			/// HasTarTol check answers true.
			/// </summary>
			public class TarTolsWrapperMock : TarTolsWrapper
			{
				public TarTolsWrapperMock() : base(
					new JobSheetSideMock(),
					new TarTolFactory(
					new ToleranceFactor(1), 
					null, 
					new RetargetContext()),
					new JobInkWellsTrackerMock()) {
				}

				/// <summary>
				/// Ignores the key, so all targets share the same tolerance values.
				/// </summary>
				protected override TarTol GetTarTol(TarTolKey tarTolKey) {
					return new TarTol(
						1, 
						0.2, 
						0.5, 
						new OKSheetState(new JobSheetSideMock()));
				}

				protected override TarTol GetTarTol(TarTolKey tarTolKey, System.Collections.Hashtable tarTolMap) {
					return GetTarTol(tarTolKey);
				}

				/// <summary>
				/// Both overloads answer true for any name, attribute and side.
				/// </summary>
				public override bool HasTarTol(string strUniqueName, EAttributeType eAttributeTraitType) {
					return true;
				}

				public override bool HasTarTol(string strUniqueName, EAttributeType eAttributeTraitType, bool bFront) {
					return true;
				}
			}

			/// <summary>
			/// Always reports the back side and a non-perfecting job; toggling does nothing.
			/// </summary>
			public class JobSheetSideMock : IJobSheetSide, ICurrentJobSheetSide
			{
				public bool IsSheetFront() {
					return false;
				}

				public void ToggleSheetFrontBack() {}

				public bool IsPerfecting() {
					return false;
				}
			}

			/* Mock for JobInkWellsTracker */
			public class JobInkWellsTrackerMock : IJobInkWellsTracker
			{
				/// <summary>
				/// Returns null for both the ink wells and the key status tracker, and discards any
				/// ink wells set.
				/// </summary>
				public InkWellsInterface GetInkWellsInterface() {
					return null;
				}

				public void SetInkWellsInterface(InkWellsInterface newInkWells) {
				}

				public InkWellKeyStatusTracker GetInkWellKeyStatusTracker() {
					return null;
				}
			}

			/* Mock for SheetModel*/
			public class SheetsModelMock : SheetsModel
			{
				/// <summary>
				/// Single sheet returned for every index.
				/// </summary>
				private readonly Sheet m_sheet;

				/// <summary>
				/// Uses the side mock and null for the second base argument.
				/// </summary>
				public SheetsModelMock(Sheet sh) : base(new JobSheetSideMock(), null) {
					m_sheet = sh;
				}

				/// <summary>
				/// Ignores the index, so any element lookup returns the one test sheet.
				/// </summary>
				public override object GetElement(int iIndexElement) {
					return m_sheet;
				}

				public override int GetNumOfElement() {
					return 1;
				}
			}

			/* mock sheet*/
			public class SheetMock : Sheet
			{
				/// <summary>
				/// Fixed creation time; GetTestSheet passes 1969-01-01 so the value does not depend
				/// on when the test runs.
				/// </summary>
				public DateTime m_date;
				public SheetMock() : this(DateTime.Now) {}

			/// <summary>
			/// The constructor taking no arguments uses the current time instead.
			/// </summary>
			public SheetMock(DateTime date) {
					m_date = date;
				}		

				public override DateTime CreationTime {
					get {
						return m_date;
					}
				}
			}

			#region Ink Well mock
			/// <summary>
			/// Front ink wells holding Yellow in well 1, Magenta in well 2 and Cyan in well 3.
			/// </summary>
			public class InkWellsMock : InkWellsInterface
			{
				public InkWellsMock() : base(1, 3) {
					// Each Ink takes a name, a library name, a density response and fixed
					// ColorData.
					FillInk(new Ink("Yellow", "Mock Color Library",EDensityResponse.YELLOW_RESPONSE,
						new ColorData(new double[]{3.63, 3.34, 3.33, 3.46, 3.73, 4.65, 5.56, 8.74, 13.44, 27.42, 48.03, 63.89, 73.97, 77.26, 77.08, 76.58, 76.15, 76.47, 76.99, 77.32, 77.71, 78.41, 78.98, 78.88, 78.66, 78.70, 78.98, 79.76, 80.57, 80.99, 81.14},
						EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08),
						EStandardType.NONE), 1);
					FillInk(new Ink("Magenta","Mock Color Library", EDensityResponse.MAGENTA_RESPONSE,
						new ColorData(new double[]{21.44, 28.24, 33.52, 33.63, 30.99, 24.85, 21.43, 16.39, 12.89, 10.50, 8.43, 6.34, 4.85, 4.56, 4.57, 4.14, 4.59, 7.07, 13.45, 28.17, 44.69, 57.83, 67.86, 72.37, 74.21, 75.34, 75.96, 77.17, 78.27, 78.93, 79.26},
						EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08),
						EStandardType.NONE), 2);
					FillInk(new Ink("Cyan", "Mock Color Library", EDensityResponse.CYAN_RESPONSE,
						new ColorData(new double[]{24.70, 35.45, 45.69, 55.35, 60.93, 65.60, 66.16, 66.61, 65.27, 64.66, 61.21, 56.48, 50.04, 41.48, 32.46, 23.87, 16.70, 12.84, 10.66, 9.11, 8.24, 7.77, 7.65, 7.71, 8.05, 8.90, 9.70, 9.91, 9.75, 9.29, 8.50},
						EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08),
						EStandardType.NONE), 3);
				}
			}
			#endregion

			#region Ink Well Back mock
			/// <summary>
			/// Back ink wells holding Magenta_Back in well 4 and Cyan_Back in well 5.
			/// </summary>
			public class InkWellsMockBack : InkWellsInterface
			{
				public InkWellsMockBack() : base(4, 3) {
				FillInk(new Ink("Magenta_Back","Mock Color Library", EDensityResponse.MAGENTA_RESPONSE,
						new ColorData(new double[]{21.44, 28.24, 33.52, 33.63, 30.99, 24.85, 21.43, 16.39, 12.89, 10.50, 8.43, 6.34, 4.85, 4.56, 4.57, 4.14, 4.59, 7.07, 13.45, 28.17, 44.69, 57.83, 67.86, 72.37, 74.21, 75.34, 75.96, 77.17, 78.27, 78.93, 79.26},
						EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08),
						EStandardType.NONE), 4);
				FillInk(new Ink("Cyan_Back", "Mock Color Library", EDensityResponse.CYAN_RESPONSE,
						new ColorData(new double[]{24.70, 35.45, 45.69, 55.35, 60.93, 65.60, 66.16, 66.61, 65.27, 64.66, 61.21, 56.48, 50.04, 41.48, 32.46, 23.87, 16.70, 12.84, 10.66, 9.11, 8.24, 7.77, 7.65, 7.71, 8.05, 8.90, 9.70, 9.91, 9.75, 9.29, 8.50},
						EIllumObs.D50_2, EDensityStatus.STATUS_E, ECalSpaceType.ALRALIO08),
						EStandardType.NONE), 5);
				}
			}
			#endregion
			#region Colorbar mock
			/// <summary>
			/// Adds nine patches covering each patch kind the job may meet: solids, tints, an
			/// overprint, an unused slot, paper and two gray tints.
			/// </summary>
			public class ColorBarDefinitionWithAllTypePatchMock : ColorBarDefinition
			{
				public ColorBarDefinitionWithAllTypePatchMock() {
					AddPatch(Patch.CreateSolid(1, 4, 5, true, 0));
					AddPatch(Patch.CreateSolid(2, 4, 5, true, 1));
					AddPatch(Patch.CreateTint(1, 50, 4, 5, true, 2));
					AddPatch(Patch.CreateOverPrint(1, 2, 4, 5, true, 3));
					AddPatch(Patch.CreateTint(2, 50, 4, 5, true, 4));
					AddPatch(Patch.CreateNotUsed(4, 5, 5));
					AddPatch(Patch.CreatePaper(4, 5, true, 6));
					AddPatch(Patch.CreateGrayTint(1, 2, 3, 100, 100, 100, 4, 5, true, 7));
					AddPatch(Patch.CreateGrayTint(1, 2, 3, 50, 50, 50, 4, 5, true, 8));
				}
			}
			#endregion
			#endregion
		}
	}
}
