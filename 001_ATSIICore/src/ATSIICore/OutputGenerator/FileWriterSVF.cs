using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ATSIICore.Density;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.Util;
using ColorBar;
using PressInterface;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorLibIII;
using AlraLio.ColorMath;
using AlraLio.XdsIII;
using AlraLio.Utility.Calculators;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// This object encapsulates things like all the checking, writing messages to the file, etc.
    /// This object requires a stream to be passed in to it, so that all the distribution (file writing, etc)
    /// will be correctly decoupled, and will allow our products, or third parties, to correctly re-use objects.
    /// </summary>
    public class FileWriterSVF
    {
        public const int NUMBER_SIGNIFICANT_DIGITS = 2;

        // the printer
        private System.IO.StreamWriter m_writer;
        private EDataOutputMode m_eDataOutputMode = EDataOutputMode.DENSITY;
        private EValueFileFormat m_eValueFileFormat;
        private DensityCollectorMap m_densityCollectorMap;
        private const double MIN_REFL = 0.0;
        private const double ZERO_REPLACEMENT_REFL = .1; //If this value changes, need to update RGBEngineTest.testUpdateRGBDoubleBuffer_GeneratesExpectedRGB_support and UpdateDisplay_SimpleExpected_support
        private PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;

        // the constructor where the file name is needed
        public FileWriterSVF(string strFileName, EDataOutputMode dataOutputMode,
            EValueFileFormat valueFileFormat, DensityCollectorMap densityCollectorMap,
            bool bIsHandheldSpectroEye, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            if (strFileName == null)
                throw new ArgumentNullException("strFileName");

            // FileMode.Create truncates any existing file of that name before writing.
            FileStream fileStream = new FileStream(strFileName, FileMode.Create, FileAccess.Write);
            Initialize(fileStream, dataOutputMode, valueFileFormat, densityCollectorMap, bIsHandheldSpectroEye, pressToolOptionsFromINIFile);
        }

        /// <summary>
        /// A constructor that allows the object to be automatically open and close the Stream
        /// and StreamWriter objects
        /// </summary>
        /// <param name="stream"></param>
        protected FileWriterSVF(Stream stream, EDataOutputMode dataOutputMode, EValueFileFormat valueFileFormat,
            DensityCollectorMap densityCollectorMap, bool bIsHandheldSpectroEye, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            Initialize(stream, dataOutputMode, valueFileFormat, densityCollectorMap, bIsHandheldSpectroEye, pressToolOptionsFromINIFile);
        }

        protected void Initialize(Stream stream, EDataOutputMode dataOutputMode,
            EValueFileFormat valueFileFormat, DensityCollectorMap densityCollectorMap, 
            bool isHandheldSpectroEye, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // Every write goes through this writer with the encoding from FileWriterUtil, and it
            // is the only reference this class keeps to the stream.
            m_writer = new System.IO.StreamWriter(stream, FileWriterUtil.GetEncoder());
            m_eValueFileFormat = valueFileFormat;
            m_eDataOutputMode = dataOutputMode;
            m_densityCollectorMap = densityCollectorMap;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
        }

        #region Write Job

        /// <summary>
        /// Write the Information about the Job
        /// </summary>
        public void WriteJob(Job job, bool bSheetSide, bool bFlipOnPerfectingDefaultSetting,
            ISVFColorbarSegmentGetter segmentGetter, bool writeCalStandardTag)
        {
            if (job == null)
                throw new System.ArgumentNullException("job");

            JobPerfecting jobPerf = job as JobPerfecting;

            if (jobPerf != null)
            {
                WriteJob(jobPerf.GetSheetsModelVisitor(),
                    jobPerf.Project,
                    jobPerf.GetJobName(),
                    jobPerf.GetSheetLength(),
                    jobPerf.GetDensityStatus(),
                    jobPerf.UsingMinusPaper(),
                    jobPerf.GetIllumOBS(),
                    jobPerf,
                    jobPerf.Press,
                    jobPerf.GetNumberOfColorbars(bSheetSide),
                    jobPerf.GetColorBarDefinitions(bSheetSide),
                    jobPerf.GetColorbarLocation(bSheetSide),
                    jobPerf.GetInkWellsInterface(bSheetSide),
                    jobPerf.GetTargetColorMap(bSheetSide),
                    jobPerf.GetTarTolsWrapper(),
                    bSheetSide,
                    bFlipOnPerfectingDefaultSetting,
                    jobPerf.IsPolarized,
                    segmentGetter,
                    writeCalStandardTag,
                    job.GetCalibrationSpaceType());
            }
            else
            {
                // A non-perfecting job only has a front side, so it is always written with bFront
                // set to true.
                if (bSheetSide == false)
                {
                    throw new ApplicationException("Cannot look at back side of non-perfecting job");
                }

                WriteJob(job.GetSheetsModelVisitor(),
                    job.Project,
                    job.GetJobName(),
                    job.GetSheetLength(),
                    job.GetDensityStatus(),
                    job.UsingMinusPaper(),
                    job.GetIllumOBS(),
                    job,
                    job.Press,
                    job.GetNumberOfColorbars(),
                    job.GetColorBarDefinitions(),
                    job.GetColorbarLocation(),
                    job.GetInkWellsInterface(),
                    job.GetTargetColorMap(),
                    job.GetTarTolsWrapper(),
                    true,
                    bFlipOnPerfectingDefaultSetting,
                    job.IsPolarized,
                    segmentGetter,
                    writeCalStandardTag,
                    job.GetCalibrationSpaceType());
            }
        }

        private void WriteJob(SheetsModel shtModel, string strProjectName, string strJobName,
            double dSheetLength, EDensityStatus denStatus, bool bUsingMinusPaper, EIllumObs illumObs,
            IJobSheetSide jobSheetSide, IPress press, uint uiNumColorBars, ColorBarDefinition[] cbDefs,
            EColorbarLocation colorBarLoc, InkWellsInterface inkWells, Dictionary<TPatchSignature, TargetColor> targetColorMap, TarTolsWrapper tarTolsWrapper,
            bool bFront, bool flipOnPerfectingDefaultSetting, bool bIsPolarized, ISVFColorbarSegmentGetter segmentGetter,
            bool writeCalibrationStandardTag, ECalSpaceType measuredCalSpaceType)
        {
            Sheet antSheet = null;
            int intLastSheetIndex = 0;

            // if we are doing SVF Values, then we are appending all the Sheets and ALL the patches measured
            // for each Sheet. Therefore, we only need to write out the values for the LAST sheet, since that is
            // where the last measurement was.
            if (IsSVFFileFormat())
            {
                intLastSheetIndex = shtModel.GetNumOfElement();
                // The element count doubles as the written sheet number, and the last sheet sits
                // at count - 1. With three sheets, SheetNumber is written as 3 and element 2 is
                // the sheet whose patches are output.
                antSheet = shtModel.GetElement(intLastSheetIndex - 1) as Sheet;
            }
            else if (GetTVFModeRequiresOKSheet())
            {
                // TVFTarget and TVFRetarget2 take their patches from the OK sheet of the requested
                // side. The other TVF modes leave antSheet null, so they write no patch section
                // and their header shows "--" for date and time.
                antSheet = shtModel.GetOKSheet(bFront);

                if (antSheet == null)
                {
                    throw new ApplicationException("You must have an OK Sheet for TVF Target Mode");
                }
            }

            MeasuredColorBarSegment[] cbSegments = null;

            if (antSheet != null)
            {
                cbSegments = segmentGetter.GetMeasuredColorBarSegment(antSheet);
            }

            // write the Sheet Information
            m_writer.WriteLine("[Sheet Information]");
            m_writer.WriteLine("FileVersion:\t2.00");
            m_writer.WriteLine("ProjectName:\t" + strProjectName);
            m_writer.WriteLine("JobName:\t" + strJobName);

            WriteSheetHeaderInfo(antSheet, intLastSheetIndex);

            m_writer.WriteLine("SheetSize (mm):\t" + FileWriterUtil.FormatDouble(dSheetLength));
            m_writer.WriteLine("DenStatus:\t" + FileWriterUtil.GetStatusName(denStatus));
            m_writer.WriteLine("MinusPaper:\t" + (bUsingMinusPaper ? "YES" : "NO"));
            m_writer.WriteLine("Ill_Obs:\t" + FileWriterUtil.GetIllumName(illumObs));
            m_writer.WriteLine("Polarization:\t" + (bIsPolarized ? "YES" : "NO"));
            m_writer.WriteLine("Aperture Size:\tUnknown");
            m_writer.WriteLine("Scanside:\t" + FileWriterUtil.GetScanningSide(jobSheetSide));
            if (writeCalibrationStandardTag)
            {
                // The calibration standard line is optional, so readers must not expect a fixed
                // line count in the sheet section.
                m_writer.WriteLine("Calibration Standard:\t" + CalibrationSpaceTypeStrings.GetCalSpaceDescription(measuredCalSpaceType));
            }
            m_writer.WriteLine();

            // write the Press Information
            m_writer.WriteLine("[Press Information]");
            m_writer.WriteLine("PressName:\t" + press.GetPressName());
            m_writer.WriteLine("NumberKeys:\t" + press.ZoneCount);
            m_writer.WriteLine("NumberPrintingUnits:\t" + press.GetInkUnits());
            m_writer.WriteLine("KeySize (mm):\t" + FileWriterUtil.FormatDouble(press.ZoneWidth));
            m_writer.WriteLine();

            // Write the Colorbar Information
            m_writer.WriteLine("[Colorbar Information]");
            string strLine1 = "ColorbarName:";
            string strLine2 = "ColorbarPos:";
            int iCBUsed = 0;
            for (uint i = 0; i < uiNumColorBars; ++i)
            {
                ColorBarDefinition cbdef = cbDefs[i];

                if (null != cbdef)
                {
                    strLine1 += "\t" + cbdef.Name;
                    // The side comes from jobSheetSide.IsSheetFront(), not from the bFront flag
                    // used for the OK sheet and the flip determination.
                    strLine2 += "\t" + GetLocationName(jobSheetSide.IsSheetFront(), colorBarLoc);
                    ++iCBUsed;
                }
            }
            // The count covers only non-null definitions, and it matches the number of names and
            // positions on the next two lines.
            m_writer.WriteLine("NumberOfBars:\t" + iCBUsed);
            m_writer.WriteLine(strLine1);
            m_writer.WriteLine(strLine2);
            m_writer.WriteLine();

            // we don't write an Sheet Rows, or Sheet Rowblock

            // Write the Ink Information
            WriteInkInformation(inkWells, tarTolsWrapper);

            // Write the Patch Information
            SheetFlipDeterminer sheetFlipDeterminer = new SheetFlipDeterminer(colorBarLoc, press.GetPressType(), bFront, flipOnPerfectingDefaultSetting, _pressToolOptionsFromINIFile);
            // Patch lines come last, after the sheet, press, colour bar and ink sections, and each
            // measured bar adds its own patch section.
            WritePatchInformation(uiNumColorBars, cbDefs, targetColorMap, tarTolsWrapper, cbSegments, sheetFlipDeterminer, dSheetLength);
        }

        /// <summary>
        /// Determines if the current Value File Format is SVF or not.
        /// SVF formats need a bit different formatting from TVF. 
        /// </summary>
        /// <returns></returns>
        private bool IsSVFFileFormat()
        {
            return (m_eValueFileFormat == EValueFileFormat.SVF || m_eValueFileFormat == EValueFileFormat.SVFPrintCheckPrintOptimizer);
        }

        /// <summary>
        /// Determines if the current TVF mode requires a sheet element or not.
        /// </summary>
        /// <returns></returns>
        private bool GetTVFModeRequiresOKSheet()
        {
            return (m_eValueFileFormat == EValueFileFormat.TVFTarget || m_eValueFileFormat == EValueFileFormat.TVFRetarget2);
        }

        /// <summary>
        /// Write the Patch Information out to the file.
        /// </summary>
        /// <param name="uiNumColorBars"></param>
        /// <param name="cbDefs"></param>
        /// <param name="targetColorMap"></param>
        /// <param name="tarTolsWrapper">the wrapper object containing all the tartol data</param>
        /// <param name="colorBarSegments"></param>
        protected virtual void WritePatchInformation(uint uiNumColorBars, ColorBarDefinition[] cbDefs,
            Dictionary<TPatchSignature, TargetColor> targetColorMap, TarTolsWrapper tarTolsWrapper,
            MeasuredColorBarSegment[] colorBarSegments, SheetFlipDeterminer sheetFlipDeterminer, double dMeasuredSheetWidth)
        {
            // Only SVF formats and the TVF modes that require an OK sheet have measured segments.
            // Returning here for every other format means colorBarSegments is never read while it
            // is still null.
            if (!IsSVFFileFormat() && !GetTVFModeRequiresOKSheet())
            {
                return;
            }

            for (uint colorbarIndex = 0; colorbarIndex < uiNumColorBars; ++colorbarIndex)
            {
                ColorBarDefinition cbdef = cbDefs[colorbarIndex];
                // Segments are indexed in parallel with cbDefs, so index i of each array must
                // describe the same colour bar. A bar is skipped when either entry is null.
                MeasuredColorBarSegment cbSegment = colorBarSegments[colorbarIndex];

                if (cbdef != null && cbSegment != null)
                {
                    // write the header information
                    WritePatchFileLineHeader(cbdef.Name);

                    // write the patch information
                    WritePatchFileLines(targetColorMap, tarTolsWrapper, cbSegment, sheetFlipDeterminer, dMeasuredSheetWidth);
                }
            }
        }

        /// <summary>
        /// Writes all the Patch Lines for a given MeasuredColorBarSegment.
        /// </summary>
        /// <param name="targetColorMap"></param>
        /// <param name="tarTolsWrapper">the wrapper object containing all the TarTol objects</param>
        /// <param name="cbSegment">the ColorBarSegment to write out</param>
        protected virtual void WritePatchFileLines(Dictionary<TPatchSignature, TargetColor> targetColorMap, TarTolsWrapper tarTolsWrapper,
            MeasuredColorBarSegment cbSegment, SheetFlipDeterminer sheetFlipDeterminer, double dMeasuredSheetWidth)
        {
            // need to sort them by patch number
            IComparer comp = new ComparerMeasuredPatchNumber();
            // The sort is done in place on the segment object, so later users of cbSegment also
            // see the patches in patch-number order.
            cbSegment.Sort(comp);

            string strBuffer;
            foreach (PatchMeasured patch in cbSegment)
            {
                strBuffer = GetPatchInfo(patch, sheetFlipDeterminer, dMeasuredSheetWidth);
                strBuffer += "\t" + GetChannel(targetColorMap, patch.GetTPatchSignature());

                // The columns appended here must keep the same order as the column labels that
                // WritePatchFileLineHeader writes for the same mode and format. In SPECTRAL SVF
                // the order is density diff, colour diff, target density, target colour, measured
                // density, measured colour and spectrum. In TVF only the measured values follow
                // Channel.
                switch (m_eDataOutputMode)
                {
                    case EDataOutputMode.SPECTRAL:
                        if (IsSVFFileFormat())
                        {
                            strBuffer += "\t";
                            strBuffer += GetDensityDifference(targetColorMap, tarTolsWrapper, patch);
                            strBuffer += "\t";
                            strBuffer += GetColorDifference(targetColorMap, patch);
                            strBuffer += "\t";
                            strBuffer += GetTargetDensities(targetColorMap,
                                tarTolsWrapper, patch);
                            strBuffer += "\t";
                            strBuffer += GetTargetColors(targetColorMap,
                                patch.GetTPatchSignature());
                        }

                        // write the measured dens/colors
                        strBuffer += "\t";
                        strBuffer += GetMeasuredDensities(patch);
                        strBuffer += "\t";
                        strBuffer += GetMeasuredColors(patch);
                        strBuffer += "\t";
                        strBuffer += GetMeasuredSpectral(patch);
                        break;

                    case EDataOutputMode.DENSITY:
                        if (IsSVFFileFormat())
                        {
                            strBuffer += "\t";
                            strBuffer += GetDensityDifference(targetColorMap, tarTolsWrapper, patch);
                            strBuffer += "\t";
                            strBuffer += GetTargetDensities(targetColorMap,
                                tarTolsWrapper, patch);
                        }

                        // write the measured dens
                        strBuffer += "\t";
                        strBuffer += GetMeasuredDensities(patch);
                        break;
                }

                m_writer.WriteLine(strBuffer);
            }
        }

        #region Helper methods
        protected virtual string GetMeasuredSpectral(PatchMeasured patch)
        {
            ColorData colorDataMeasured = patch.MeasuredColorData;
            string result = "";
            if (colorDataMeasured.IsReflsAvailable())
            {
                double[] specTraditional = colorDataMeasured.GetRefls();
                foreach(double refl in specTraditional)
                {
                    double round = MathEx.Round(refl, NUMBER_SIGNIFICANT_DIGITS);
                    // Each value carries its own trailing tab, so the spectral part of a line ends
                    // with a tab in both branches.
                    result += FileWriterUtil.FormatDouble(round) + "\t";
                }
            }
            else
            {
                // use these unknown values
                for (int i = 0; i < 31; i++)
                {
                    result += "--\t";
                }
            }

            return result;
        }

        protected virtual string GetMeasuredColors(PatchMeasured patch)
        {
            CIELABCOORD measuredColorLab = new CIELABCOORD();
            CIELCHCOORD measuredColorLCH = new CIELCHCOORD();

            GetMeasuredColors(patch, ref measuredColorLab, ref measuredColorLCH);

            return
                FileWriterUtil.FormatDouble(measuredColorLab.L) + "\t" +
                FileWriterUtil.FormatDouble(measuredColorLab.a) + "\t" +
                FileWriterUtil.FormatDouble(measuredColorLab.b) + "\t" +
                FileWriterUtil.FormatDouble(measuredColorLCH.C) + "\t" +
                FileWriterUtil.FormatDouble(measuredColorLCH.h);
        }

        protected virtual string GetMeasuredDensities(PatchMeasured patch)
        {
            DENSITYSTRUCT tMeasuredDensities = new DENSITYSTRUCT();
            return GetMeasuredDensities(ref tMeasuredDensities, patch.GetTPatchSignature(), patch.ZoneNumber);
        }

        protected virtual string GetTargetColors(Dictionary<TPatchSignature, TargetColor> targetColorMap, TPatchSignature tps)
        {
            // See if the color exists in the target colors or not.
            string strBufferOut = "--\t--\t--\t--\t--";

            CIELABCOORD tLabValue = new CIELABCOORD();
            CIELCHCOORD tLCHValue = new CIELCHCOORD();

            if (GetTargetColors(targetColorMap, tps, ref tLabValue, ref tLCHValue))
            {
                strBufferOut = FileWriterUtil.FormatDouble(tLabValue.L) + "\t"
                    + FileWriterUtil.FormatDouble(tLabValue.a) + "\t"
                    + FileWriterUtil.FormatDouble(tLabValue.b) + "\t"
                    + FileWriterUtil.FormatDouble(tLCHValue.C) + "\t"
                    + FileWriterUtil.FormatDouble(tLCHValue.h);
            }

            return strBufferOut;
        }

        protected virtual string GetTargetDensities(Dictionary<TPatchSignature, TargetColor> targetColorMap,
            TarTolsWrapper tarTolsWrapper, PatchMeasured patch)
        {
            string sReturn = "--\t--\t--\t--";

            EDensityResponse tDensityResponse = EDensityResponse.INVALID_RESPONSE;
            // These initial values are only placeholders. They are written only when
            // GetTargetDensity returns true, and in that case it has overwritten both.
            double dTargetDensity = -1;
            if (GetTargetDensity(targetColorMap, tarTolsWrapper,
                patch.GetTPatchSignature(), patch.ZoneNumber, ref tDensityResponse, ref dTargetDensity))
            {
                sReturn = FormatSingleDensityString(tDensityResponse, dTargetDensity);
            }

            return sReturn;
        }

        protected virtual string GetColorDifference(Dictionary<TPatchSignature, TargetColor> targetColorMap, PatchMeasured patch)
        {
            string sReturn = "--\t--\t--\t--\t--";

            // write the Color Diff
            CIELABCOORD tMeasuredColorLab = new CIELABCOORD();
            CIELCHCOORD tMeasuredColorLCH = new CIELCHCOORD();
            GetMeasuredColors(patch, ref tMeasuredColorLab, ref tMeasuredColorLCH);

            CIELABCOORD tTargetColorLab = new CIELABCOORD();
            CIELCHCOORD tTargetColorLCH = new CIELCHCOORD();

            if (GetTargetColors(targetColorMap, patch.GetTPatchSignature(), ref tTargetColorLab, ref tTargetColorLCH))
            {
                // Each difference is measured minus target on already-rounded values. Hue is
                // subtracted directly with no wrap-around, so 359 minus 1 is written as 358.
                sReturn = FileWriterUtil.FormatDouble(tMeasuredColorLab.L - tTargetColorLab.L) + "\t"
                    + FileWriterUtil.FormatDouble(tMeasuredColorLab.a - tTargetColorLab.a) + "\t"
                    + FileWriterUtil.FormatDouble(tMeasuredColorLab.b - tTargetColorLab.b) + "\t"
                    + FileWriterUtil.FormatDouble(tMeasuredColorLCH.C - tTargetColorLCH.C) + "\t"
                    + FileWriterUtil.FormatDouble(tMeasuredColorLCH.h - tTargetColorLCH.h);
            }

            return sReturn;
        }

        /// <summary>
        /// This function goes and gets the target color values (L, a, b, C, h).
        /// </summary>
        /// <param name="targetColorMap"></param>
        /// <param name="tps"></param>
        /// <param name="tLabValue"></param>
        /// <param name="tLCHValue"></param>
        /// <returns></returns>
        protected virtual bool GetTargetColors(Dictionary<TPatchSignature, TargetColor> targetColorMap,
            TPatchSignature tps,
            ref CIELABCOORD tLabValue, ref CIELCHCOORD tLCHValue)
        {
            // See if the color exists in the target colors or not.
            TargetColor tarColor = GetTargetColor(targetColorMap, tps);

            if (tarColor == null)
            {
                return false;
            }

            // Tint and paper targets use their own colour data. Every other patch type uses the
            // target combined with the default paper, so the compared Lab includes the substrate.
            if (tarColor.ColorType == EPatchType.TINT || tarColor.ColorType == EPatchType.PAPER)
            {
                tLabValue = tarColor.ColorData.GetLab();
            }
            else
            {
                tLabValue = tarColor.GetCombinedColorWithDefaultPaper().GetLab();
            }

            // Round first to 2 significant digits.
            tLabValue.L = MathEx.Round(tLabValue.L, NUMBER_SIGNIFICANT_DIGITS);
            tLabValue.a = MathEx.Round(tLabValue.a, NUMBER_SIGNIFICANT_DIGITS);
            tLabValue.b = MathEx.Round(tLabValue.b, NUMBER_SIGNIFICANT_DIGITS);
            // Then calculate the LCH, without rounding it.
            tLCHValue = ColorLib.CIELabToCIELCh(ref tLabValue);

            return true;
        }

        /// <summary>
        /// Returns the Target Color at the passed in hashtable at the given index.
        /// NOTE!!! This code uses the platform agnostic index, since the hashtable uses platform agnostic index.
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="tps"></param>
        /// <returns>TargetColor - null if an invalid index </returns>
        private static TargetColor GetTargetColor(IDictionary<TPatchSignature, TargetColor> hash, TPatchSignature tps)
        {
            if (!hash.ContainsKey(tps))
            {
                return null;
            }

            // Now we know that the hash table contains a Colorbar and an SheetPosition.
            return hash[tps];
        }

        /// <summary>
        /// Get the Measured Color with the given Patch element in the array.
        /// </summary>
        /// <param name="patch">represents the patch object which is defined by thr ColorBar, SheetRowBlock, and SheetRow
        /// Indicies</param>
        /// <param name="tLabValue">the Lab value struct passed back (by reference) to the user</param>
        /// <param name="tLCHValue">the LCH value struct passed back (by reference) to the user</param>
        protected virtual void GetMeasuredColors(PatchMeasured patch,
            ref CIELABCOORD tLabValue, ref CIELCHCOORD tLCHValue)
        {
            ColorData cd = patch.MeasuredColorData;
            tLabValue = cd.GetLab();
            
            // We need a new variable for the color conversion bcuz it expects in [0-100] range for L*  (the
            // main code base stuffs some Density information into the L* value).
            CIELABCOORD tcieLabForConvert = new CIELABCOORD(
                tLabValue.L, tLabValue.a, tLabValue.b);
            
            tLCHValue = ColorLib.CIELabToCIELCh(ref tcieLabForConvert);

            // Round Lab to two digits
            tLabValue.L = MathEx.Round(tLabValue.L, NUMBER_SIGNIFICANT_DIGITS);
            // The LCh lightness is replaced by the rounded Lab lightness, so both structures carry
            // the same written L.
            tLCHValue.L = tLabValue.L; //The SVF2 way of doing things
            tLabValue.a = MathEx.Round(tLabValue.a, NUMBER_SIGNIFICANT_DIGITS);
            tLabValue.b = MathEx.Round(tLabValue.b, NUMBER_SIGNIFICANT_DIGITS);
            
            // Round the LCH
            tLCHValue.C = MathEx.Round(tLCHValue.C, NUMBER_SIGNIFICANT_DIGITS);
            tLCHValue.h = MathEx.Round(tLCHValue.h, NUMBER_SIGNIFICANT_DIGITS);
        }

        /// <summary>
        /// From the given patch, it writes out the patch information in the following way:
        /// Patch#, Zone# - the key the patch was printed in, DISTANCE - the distance the patch
        /// was from the start of the colorbar, TYPE - the name of the patch, PRINTINGUNIT - the name of the printing
        /// unit that printed the patch or NOT_USED, or PAPER, and whether the patch is a dud.
        /// </summary>
        /// <param name="patch"></param>
        /// <param name="sheetFlipDeterminer"></param>
        /// <param name="dMeasuredSheetWidth"></param>
        protected virtual string GetPatchInfo(PatchMeasured patch, SheetFlipDeterminer sheetFlipDeterminer,
            double dMeasuredSheetWidth)
        {
            int iZoneNumber = patch.ZoneNumber;

            // The distance depends on the flip determination, so the same measured position can be
            // written from either sheet edge.
            double dDistanceFromLeftEdge = FileWriterUtil.GetDisplayXPosition(
                sheetFlipDeterminer, patch.MeasuredLeftmostStartPos, dMeasuredSheetWidth);

            string strPatchType = GetPatchTypeString(patch);

            string strPatchPrintingUnit = GetPatchPrintingUnitString(patch);

            string strDud = patch.IsDud ? "TRUE" : "FALSE";

            // The field order matches the first six header labels: Patch#, Key, Dist(mm), Type,
            // PrintingUnit and Dud.
            string str = patch.PatchNumber + "\t" + iZoneNumber + "\t"
                + FileWriterUtil.FormatDouble(dDistanceFromLeftEdge) + "\t" + strPatchType + "\t" + strPatchPrintingUnit + "\t" +
                strDud;
            return str;
        }

        /// <summary>
        /// Gets the part of PrintingUnit that goes in Patch Information.
        /// Eg. in PrintingUnit:1+2+3, there are 3 parts, one for each ink incremental value.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetPatchPrintingUnitString(PatchMeasured patch)
        {
            if (patch.Type == EPatchType.PAPER)
            {
                // Paper patches always report printing unit "1", and unused patches report "--".
                // They bypass the inkwell list.
                return "1";
            }
            if (patch.Type == EPatchType.NOT_USED)
            {
                return "--";
            }

            string strPU = "";
            int iNumInkWells = patch.NumberOfInkWells;
            int[] inkWells = patch.GetInkwellsForPatch();
            // At most three inkwells are joined with "+". Any further wells of a patch are not
            // written. For example, wells 2, 3 and 5 give "2+3+5".
            if (iNumInkWells > 0)
            {
                strPU = strPU + inkWells[0];
            }
            if (iNumInkWells > 1)
            {
                strPU += "+";
                strPU = strPU + inkWells[1];
            }
            if (iNumInkWells > 2)
            {
                strPU += "+";
                strPU = strPU + inkWells[2];
            }
            return strPU;
        }

        protected virtual string GetPatchTypeString(PatchMeasured patch)
        {
            EPatchType ptType = patch.Type;

            switch (ptType)
            {
                case EPatchType.SOLID:
                    return "Solid";
                case EPatchType.TINT:
                    // Tint labels append the first tint percentage, for example "Tint50". Gray
                    // tints append all three, joined by "-".
                    return "Tint" + patch.GetTPatchSignature().ITintPercent1;
                case EPatchType.OVERPRINT:
                    return "Overprint";
                case EPatchType.GRAYSOLID:
                    return "3overprint";
                case EPatchType.OVERPRINTTINT:
                    return "Overprint";
                case EPatchType.GRAYTINT:
                    return "Gray" + patch.GetTPatchSignature().ITintPercent1
                        + "-" + patch.GetTPatchSignature().ITintPercent2
                        + "-" + patch.GetTPatchSignature().ITintPercent3;
                case EPatchType.PAPER:
                    return "Paper";
                case EPatchType.NOT_USED:
                    return "Unused";
                default:
                    return "Unknown";
            }
        }

        protected virtual string GetDensityDifference(Dictionary<TPatchSignature, TargetColor> targetColorMap,
            TarTolsWrapper tarTolsWrapper, PatchMeasured patch)
        {
            string sReturn = "--\t--\t--\t--";

            // Write the Density Difference
            DENSITYSTRUCT tMeasuredDensities = new DENSITYSTRUCT();
            GetMeasuredDensities(ref tMeasuredDensities, patch.GetTPatchSignature(), patch.ZoneNumber);

            EDensityResponse tDensityResponse = EDensityResponse.INVALID_RESPONSE;
            double dTargetDensity = -1;
            if (GetTargetDensity(targetColorMap, tarTolsWrapper,
                patch.GetTPatchSignature(), patch.ZoneNumber, ref tDensityResponse, ref dTargetDensity))
            {
                // A response other than V, C, M or Y keeps 0 here. FormatSingleDensityString then
                // writes four "--" for it, so the 0 never reaches the file.
                double dDensityDifference = 0.0;
                switch (tDensityResponse)
                {
                    case EDensityResponse.VISUAL_RESPONSE:
                        dDensityDifference = tMeasuredDensities.v - dTargetDensity;
                        break;
                    case EDensityResponse.CYAN_RESPONSE:
                        dDensityDifference = tMeasuredDensities.c - dTargetDensity;
                        break;
                    case EDensityResponse.MAGENTA_RESPONSE:
                        dDensityDifference = tMeasuredDensities.m - dTargetDensity;
                        break;
                    case EDensityResponse.YELLOW_RESPONSE:
                        dDensityDifference = tMeasuredDensities.y - dTargetDensity;
                        break;
                }

                sReturn = FormatSingleDensityString(tDensityResponse, dDensityDifference);
            }

            return sReturn;
        }


        protected virtual string FormatSingleDensityString(EDensityResponse densityResponse, double dDensity)
        {
            DENSITYSTRUCT densities = new DENSITYSTRUCT();
            // All four channels get the same value, so whichever channel the response selects in
            // FormatMultiDensityString shows it, and the other three show "--".
            densities.c = densities.m = densities.y = densities.v = dDensity;

            return FormatMultiDensityString(densityResponse, densities, false);
        }

        protected virtual bool GetTargetDensity(Dictionary<TPatchSignature, TargetColor> targetColorMap,
            TarTolsWrapper tarTolsWrapper, TPatchSignature tps, int iZoneNumber,
            ref EDensityResponse densityResponse, ref double dTargetDensity)
        {
            // See if the color exists in the target colors or not.
            TargetColor trgColor = GetTargetColor(targetColorMap, tps);

            if (trgColor == null)
            {
                return false;
            }

            // Gray tints take the visual density of the target combined with the default paper.
            // Every other type takes the density target for that colour name at the patch's zone,
            // so it can differ from key to key.
            if (tps.PatchType != EPatchType.GRAYTINT)
            {
                TarTol tarTol = tarTolsWrapper.GetTarTol(trgColor.ColorName, EAttributeType.ATTRIBUTE_DENSITY);

                // Calculate the appropriate Target Density, factoring in the key.
                dTargetDensity = tarTol.GetTarget(iZoneNumber);
            }
            else
            {
                ColorData cd = trgColor.GetCombinedColorWithDefaultPaper();
                dTargetDensity = cd.GetDensity(EDensityResponse.VISUAL_RESPONSE);
            }

            // The response always comes from the target colour, including for gray tints, whose
            // target was read as visual density.
            densityResponse = trgColor.DensityResponse;

            return true;
        }

        /// <summary>
        /// Get the Measured Density value with the given Patch element in the array.
        /// </summary>
        /// <param name="tMeasuredDensities">the Density struct passed back to the user</param>
        /// <param name="tps">the structure containing the patch type and colorbar definition ID to 
        /// allow us to get correct density collector.</param>
        /// <param name="iZoneNumber">the zone number of the patch</param>
        protected virtual string GetMeasuredDensities(ref DENSITYSTRUCT tMeasuredDensities, TPatchSignature tps, int iZoneNumber)
        {
            // go and get the density collector for the given Patch on the colorbar.
            if (!m_densityCollectorMap.ContainsKey(tps))
            {
                // invalid tps.
                return FormatMultiDensityString(
                    EDensityResponse.INVALID_RESPONSE, tMeasuredDensities, true);
            }

            string strReturn;
            DensityCollector dc = m_densityCollectorMap[tps];
            try
            {
                // ask the density collector to get the dens.
                tMeasuredDensities = dc.GetValue(iZoneNumber);
                tMeasuredDensities.v = MathEx.Round(tMeasuredDensities.v, NUMBER_SIGNIFICANT_DIGITS);
                tMeasuredDensities.c = MathEx.Round(tMeasuredDensities.c, NUMBER_SIGNIFICANT_DIGITS);
                tMeasuredDensities.m = MathEx.Round(tMeasuredDensities.m, NUMBER_SIGNIFICANT_DIGITS);
                tMeasuredDensities.y = MathEx.Round(tMeasuredDensities.y, NUMBER_SIGNIFICANT_DIGITS);
                strReturn = FormatMultiDensityString(
                    dc.DominantResponse, tMeasuredDensities, true);
            }
            catch
            {
                // if an exception occurs, the patch must of been a 4-tone or something
                strReturn = FormatMultiDensityString(
                    EDensityResponse.INVALID_RESPONSE, tMeasuredDensities, true);
            }

            return strReturn;
        }

        protected virtual string FormatMultiDensityString(EDensityResponse densityResponse, DENSITYSTRUCT tDensities, bool bShowAll)
        {
            string strFormated;
            // With bShowAll false, only the channel named by the response is filled and the rest
            // are "--". An unknown response gives four "--". The output always has four
            // tab-separated columns.
            if (!bShowAll)
            {
                switch (densityResponse)
                {
                    case EDensityResponse.VISUAL_RESPONSE:
                        strFormated = FileWriterUtil.FormatDouble(tDensities.v) + "\t--\t--\t--";
                        break;
                    case EDensityResponse.CYAN_RESPONSE:
                        strFormated = "--\t" + FileWriterUtil.FormatDouble(tDensities.c) + "\t--\t--";
                        break;
                    case EDensityResponse.MAGENTA_RESPONSE:
                        strFormated = "--\t--\t" + FileWriterUtil.FormatDouble(tDensities.m) + "\t--";
                        break;
                    case EDensityResponse.YELLOW_RESPONSE:
                        strFormated = "--\t--\t--\t" + FileWriterUtil.FormatDouble(tDensities.y);
                        break;
                    default:
                        strFormated = "--\t--\t--\t--";
                        break;
                }
            }
            else
            {
                strFormated = FileWriterUtil.FormatDouble(tDensities.v) + "\t"
                    + FileWriterUtil.FormatDouble(tDensities.c) + "\t"
                    + FileWriterUtil.FormatDouble(tDensities.m) + "\t"
                    + FileWriterUtil.FormatDouble(tDensities.y);
            }

            return strFormated;
        }

        /// <summary>
        /// Writes the first few lines that indicate the colorbar name, and all the patch headers.
        /// </summary>
        /// <param name="strColorBarName"></param>
        protected virtual void WritePatchFileLineHeader(string strColorBarName)
        {
            // Write the header
            m_writer.WriteLine("[Patch Information]");
            m_writer.WriteLine("Colorbar:\t" + strColorBarName);
            switch (m_eDataOutputMode)
            {
                case EDataOutputMode.DENSITY:
                    if (IsSVFFileFormat())
                    {
                        // Seven leading tabs skip the Patch# through Channel columns, so each
                        // group label sits above the first V of its group. The tab runs after each
                        // label span its remaining columns: four for density groups and five for
                        // L, a, b, C, H.
                        m_writer.WriteLine("\t\t\t\t\t\t\t"
                            + "Den Diff\t\t\t\t"
                            + "Target Density\t\t\t\t"
                            + "Meas. Density");
                        m_writer.WriteLine("Patch#\t"
                            + "Key" + "\t"
                            + "Dist(mm)" + "\t"
                            + "Type" + "\t"
                            + "PrintingUnit" + "\t"
                            + "Dud" + "\t"
                            + "Channel" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y");
                    }
                    else
                    {
                        m_writer.WriteLine("\t\t\t\t\t\t\t" +
                            "Target Density");
                        m_writer.WriteLine("Patch#\t"
                            + "Key" + "\t"
                            + "Dist(mm)" + "\t"
                            + "Type" + "\t"
                            + "PrintingUnit" + "\t"
                            + "Dud" + "\t"
                            + "Channel" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y");
                    }
                    break;
                case EDataOutputMode.SPECTRAL:
                    if (IsSVFFileFormat())
                    {
                        m_writer.WriteLine("\t\t\t\t\t\t\t"
                            + "Den Diff\t\t\t\t"
                            + "Color Diff.\t\t\t\t\t"
                            + "Target Density\t\t\t\t"
                            + "Target Color\t\t\t\t\t"
                            + "Meas. Density\t\t\t\t"
                            + "Meas. Color\t\t\t\t\t"
                            + "Meas. Spectral");
                        m_writer.WriteLine("Patch#\t"
                            + "Key" + "\t"
                            + "Dist(mm)" + "\t"
                            + "Type" + "\t"
                            + "PrintingUnit" + "\t"
                            + "Dud" + "\t"
                            + "Channel" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "L" + "\t"
                            + "a" + "\t"
                            + "b" + "\t"
                            + "C" + "\t"
                            + "H" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "L" + "\t"
                            + "a" + "\t"
                            + "b" + "\t"
                            + "C" + "\t"
                            + "H" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "L" + "\t"
                            + "a" + "\t"
                            + "b" + "\t"
                            + "C" + "\t"
                            + "H" + "\t"
                            + "400" + "\t"
                            + "410" + "\t"
                            + "420" + "\t"
                            + "430" + "\t"
                            + "440" + "\t"
                            + "450" + "\t"
                            + "460" + "\t"
                            + "470" + "\t"
                            + "480" + "\t"
                            + "490" + "\t"
                            + "500" + "\t"
                            + "510" + "\t"
                            + "520" + "\t"
                            + "530" + "\t"
                            + "540" + "\t"
                            + "550" + "\t"
                            + "560" + "\t"
                            + "570" + "\t"
                            + "580" + "\t"
                            + "590" + "\t"
                            + "600" + "\t"
                            + "610" + "\t"
                            + "620" + "\t"
                            + "630" + "\t"
                            + "640" + "\t"
                            + "650" + "\t"
                            + "660" + "\t"
                            + "670" + "\t"
                            + "680" + "\t"
                            + "690" + "\t"
                            + "700");
                    }
                    else
                    {
                        // In TVF the second header row names target groups, but
                        // WritePatchFileLines fills these columns with measured density, colour
                        // and spectral values.
                        m_writer.WriteLine("\t\t\t\t\t\t\t" +
                            "Target Density\t\t\t\t" +
                            "Target Color\t\t\t\t\t" +
                            "Target Spectral");
                        m_writer.WriteLine("Patch#\t"
                            + "Key" + "\t"
                            + "Dist(mm)" + "\t"
                            + "Type" + "\t"
                            + "PrintingUnit" + "\t"
                            + "Dud" + "\t"
                            + "Channel" + "\t"
                            + "V" + "\t"
                            + "C" + "\t"
                            + "M" + "\t"
                            + "Y" + "\t"
                            + "L" + "\t"
                            + "a" + "\t"
                            + "b" + "\t"
                            + "C" + "\t"
                            + "H" + "\t"
                            + "400" + "\t"
                            + "410" + "\t"
                            + "420" + "\t"
                            + "430" + "\t"
                            + "440" + "\t"
                            + "450" + "\t"
                            + "460" + "\t"
                            + "470" + "\t"
                            + "480" + "\t"
                            + "490" + "\t"
                            + "500" + "\t"
                            + "510" + "\t"
                            + "520" + "\t"
                            + "530" + "\t"
                            + "540" + "\t"
                            + "550" + "\t"
                            + "560" + "\t"
                            + "570" + "\t"
                            + "580" + "\t"
                            + "590" + "\t"
                            + "600" + "\t"
                            + "610" + "\t"
                            + "620" + "\t"
                            + "630" + "\t"
                            + "640" + "\t"
                            + "650" + "\t"
                            + "660" + "\t"
                            + "670" + "\t"
                            + "680" + "\t"
                            + "690" + "\t"
                            + "700");
                    }
                    break;
            }
        }

        /// <summary>
        /// Write the Ink Information out to the file.
        /// </summary>
        /// <param name="inkWells"></param>
        protected virtual void WriteInkInformation(InkWellsInterface inkWells, TarTolsWrapper ttWrapper)
        {
            int iStartLocation = inkWells.StartLocation;
            if (IsSVFFileFormat())
            {
                WriteSVFInkInformation(iStartLocation, inkWells);
            }
            else
            {             
                WriteTVFInkInformation(iStartLocation, inkWells, ttWrapper);
            }
        }     
        
        private void WriteSVFInkInformation(int iStartLocation, InkWellsInterface inkWells)
        {
            Ink inkLocal;

            // write out the rest of the Ink Information, if at least
            // one ink is out there
            string strInkName = "PrintingUnit:";
            string strInkUniqueName = "InkNames:";
            int iInkCount = 0;
            // Sixteen consecutive well indices are scanned from the press's start location. Only
            // wells that hold an ink and are turned on are listed, and the well index itself is
            // written as the printing unit number.
            for (int i = iStartLocation; i < 16 + iStartLocation; ++i)
            {
                inkLocal = inkWells.GetInk(i);
                if (null != inkLocal)
                {
                    if (inkWells.IsTurnOn(i))
                    {
                        strInkName += "\t" + i;
                        strInkUniqueName += "\t" + inkLocal.InkUniqueName;
                        iInkCount++;
                    }
                }
            }
            // The count line comes before the two lists, and it equals the number of entries that
            // follow each label.
            m_writer.WriteLine("[Ink Information]");
            m_writer.WriteLine("NumberOfInks:\t" + iInkCount);
            m_writer.WriteLine(strInkName);
            m_writer.WriteLine(strInkUniqueName);
            m_writer.WriteLine();
        }

        private void WriteTVFInkInformation(int iStartLocation, InkWellsInterface inkWells, TarTolsWrapper ttWrapper)
        {
            //Write Ink info header stuff
            m_writer.WriteLine("[Ink Information]");
            m_writer.WriteLine("PrintingUnit\tInkName\tChannel\t" +
                "Densitiy\t\t\t\t" +
                "Color\t\t\t\t\t" +
                "InkSpectral");
            m_writer.WriteLine("\t\t\t" +
                "V\tC\tM\tY\t" +
                "L\ta\tb\tC\tH\t" +
                "400\t410\t420\t430\t440\t450\t460\t470\t480\t490\t" +
                "500\t510\t520\t530\t540\t550\t560\t570\t580\t590\t" +
                "600\t610\t620\t630\t640\t650\t660\t670\t680\t690\t" +
                "700");

            CIELCHCOORD color = new CIELCHCOORD();

            // write out the rest of the Ink Information, if at least
            // one ink is out there
            for (int i = iStartLocation; i < 16 + iStartLocation; ++i)
            {
                Ink ink = inkWells.GetInk(i);

                if (null != ink && inkWells.IsTurnOn(i))
                {
                    string inkName = ink.InkUniqueName;
                    // Inks without a unique name are left out of the TVF ink table because their
                    // targets are looked up by that name.
                    if (!string.IsNullOrEmpty(inkName))
                    {
                        // Find the target data for this ink
                        TarTolData vTarTol = ttWrapper.GetTarTol(inkName, EAttributeType.ATTRIBUTE_DENSITY).GetTarTolDataClone();
                        TarTolData lTarTol = ttWrapper.GetTarTol(inkName, EAttributeType.ATTRIBUTE_L).GetTarTolDataClone();
                        TarTolData aTarTol = ttWrapper.GetTarTol(inkName, EAttributeType.ATTRIBUTE_A).GetTarTolDataClone();
                        TarTolData bTarTol = ttWrapper.GetTarTol(inkName, EAttributeType.ATTRIBUTE_B).GetTarTolDataClone();

                        string sOut = i + "\t" + inkName + "\t";

                        // Find target color and spectral as last known data already in RAM
                        CIELABCOORD colorLab = new CIELABCOORD(lTarTol.Target, aTarTol.Target, bTarTol.Target);
                        color = ColorLib.CIELabToCIELCh(ref colorLab);

                        StringBuilder sbInk = new StringBuilder();
                        EDensityResponse tEDensityResponse = ink.DensityResponse;
                        double dDensity = vTarTol.Target;

                        string strDensity = FormatSingleDensityString(tEDensityResponse, dDensity);

                        sbInk.Append(GetChannel(tEDensityResponse)).Append("\t");
                        sbInk.Append(strDensity).Append("\t");
                        // "{0,9:#####0.##}" right-aligns in nine characters with at most two
                        // decimals. For example, 52.3 becomes "     52.3" and 0 becomes "
                        // 0".
                        sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,9:#####0.##}", colorLab.L).Append("\t");
                        sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,9:#####0.##}", colorLab.a).Append("\t");
                        sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,9:#####0.##}", colorLab.b).Append("\t");
                        sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,9:#####0.##}", color.C).Append("\t");
                        sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,9:#####0.##}", color.h).Append("\t");
                        sOut += sbInk.ToString();

                        ColorData cd = ink.GetInkColor();
                        bool bHasRefls = cd.IsReflsAvailable();
                        // Without measured reflectances, a spectrum is computed from the ink's Lab
                        // under its illuminant/observer, so every ink row has spectral columns.
                        double[] specTraditional = bHasRefls
                            ? cd.GetRefls()
                            : ColorLibIIIEx.LabToRefl(cd.GetLab(), cd.GetIllumOBS());

                        foreach(double refl in specTraditional)
                        {
                            double r = MathEx.Round(refl, NUMBER_SIGNIFICANT_DIGITS);

                            //This is a kludgy replacement for zero reflectances.  Only has effect if the colordata's
                            //spectralMap was empty (which means the value was directly input
                            if (!bHasRefls && r == MIN_REFL)
                                r = ZERO_REPLACEMENT_REFL;
                            
                            sbInk = new StringBuilder();
                            // "{0,1:0.##}" writes at most two decimals with no padding. For
                            // example, 0.1 becomes "0.1" and 12.345 is rounded first, then written
                            // as "12.35" or "12.34" depending on MathEx.Round.
                            sbInk.AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0,1:0.##}", r).Append("\t");
                            sOut += sbInk.ToString();
                        }

                        m_writer.WriteLine(sOut);
                    }
                }
            }
        }

        /// <summary>
        /// Write the Sheet header information out to the file.
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="iSheetNumber"></param>
        protected virtual void WriteSheetHeaderInfo(Sheet sheet, int iSheetNumber)
        {
            // SVF files report the sheet's own number, scan date, time and state, while TVF files
            // write "--" for the number and take the mode from the value file format. The SVF
            // branch reads sheet.GetState() directly, so it relies on WriteJob having picked the
            // last sheet of the model.
            if (IsSVFFileFormat())
            {
                m_writer.WriteLine("SheetNumber:\t" + iSheetNumber);
                m_writer.WriteLine("ScanDate:\t" + FileWriterUtil.GetSheetDate(sheet));
                m_writer.WriteLine("ScanTime:\t" + FileWriterUtil.GetSheetTime(sheet));
                // Get the Job State
                m_writer.WriteLine("Mode:\t" + FileWriterUtil.GetStringForSheetMode(sheet.GetState()));
            }
            else
            {
                m_writer.WriteLine("SheetNumber:\t--");
                if (sheet != null)
                {
                    // Calculate the date and time and print them in text here.
                    m_writer.WriteLine("Date:\t" + FileWriterUtil.GetSheetDate(sheet));
                    m_writer.WriteLine("Time:\t" + FileWriterUtil.GetSheetTime(sheet));
                }
                else
                {
                    m_writer.WriteLine("Date:\t--");
                    m_writer.WriteLine("Time:\t--");
                }
                // This is only reached for non-SVF formats, which is why an SVF value here would
                // throw.
                string strMode = GetTVFValueFileFormatName();
                m_writer.WriteLine("Mode:\t" + strMode);
            }
        }

        private string GetTVFValueFileFormatName()
        {
            switch (m_eValueFileFormat)
            {
                case EValueFileFormat.TVFSetup:
                    return "Setup";
                case EValueFileFormat.TVFTarget:
                    return "Target";
                case EValueFileFormat.TVFRetarget1:
                    return "Retarget1";
                case EValueFileFormat.TVFRetarget2:
                    return "Retarget2";
                case EValueFileFormat.TVFRetarget3:
                    return "Retarget3";
                default:
                    // Every non-SVF format reaches this switch, so a TVF mode not listed here
                    // fails while the sheet header is being written.
                    throw new ArgumentException("Unsupported TVF Value File Format.");
            }
        }

        #region Colorbar and Printing Unit location determination

        /// <summary>
        /// NOTE: This function contains the HARD CODED logic of how to figure out the colorbar
        /// location given certain variables on a DG440.  Do not use this elsewhere.
        /// </summary>
        /// <param name="bIsFront"></param>
        /// <param name="colorbarLoc"></param>
        /// <returns>the String representation of the position</returns> 
        protected virtual string GetLocationName(bool bIsFront, EColorbarLocation colorbarLoc)
        {
            // The position text depends only on side and gripper/trailing location, so every bar
            // listed in the header gets the same position.
            if (bIsFront)
            {
                if (colorbarLoc == EColorbarLocation.COLORBAR_GRIPPER)
                {
                    return "Gripper/Front";
                }

                return "Trailing/Front";
            }

            if (colorbarLoc == EColorbarLocation.COLORBAR_GRIPPER)
            {
                return "Gripper/Back";
            }

            return "Trailing/Back";
        }
        #endregion

        /// <summary>
        /// A convenience method that calls GetChannel(EDensityResponse densityResponse) for
        /// the TargetColor object that is associated with the given patch signature.
        /// </summary>
        /// <param name="targetColorMap">the target colors keyed by patch signature</param>
        /// <param name="tps">the signature of the patch from the colorbar that was measured</param>
        /// <returns>a String representing ("V", "C", "M" or "Y") the channel of the target color for the patch, or "--"</returns>
        private static string GetChannel(IDictionary<TPatchSignature, TargetColor> targetColorMap, TPatchSignature tps)
        {
            TargetColor trgColor = GetTargetColor(targetColorMap, tps);         
            // Patches with no entry in the target map get "--" in the Channel column instead of
            // throwing.
            return trgColor != null ? GetChannel(trgColor.DensityResponse) : "--";
        }

        /// <summary>
        /// A convenience method that determines a response channel ("V", "C", "M" or "Y") for
        /// the given DensityResponse given.
        /// </summary>
        /// <param name="densityResponse">the DensityResponse of the TargetColor</param>
        private static string GetChannel(EDensityResponse densityResponse)
        {
            switch (densityResponse)
            {
                case EDensityResponse.VISUAL_RESPONSE:
                    return "V";
                case EDensityResponse.CYAN_RESPONSE:
                    return "C";
                case EDensityResponse.YELLOW_RESPONSE:
                    return "Y";
                case EDensityResponse.MAGENTA_RESPONSE:
                    return "M";
                default:
                    // A target colour whose density response is not V, C, M or Y throws here.
                    // Because patch lines call this through the target map, one such target stops
                    // the whole file write.
                    throw new ApplicationException();
            }
        }

        #endregion

        #endregion

        #region Closing
        /// <summary>
        /// Close the file writer if it hasn't been closed.
        /// </summary>
        public void Close()
        {
            if (m_writer != null)
            {
                // Closing a StreamWriter also closes its underlying stream, including a stream
                // passed in by a derived class.
                m_writer.Close();
            }
        }

        /// <summary>
        /// Flush the file writer if it hasn't been closed.
        /// </summary>
        public void Flush()
        {
            if (m_writer != null)
            {
                // Flush pushes buffered text to the stream without closing it, so writing may
                // continue afterwards.
                m_writer.Flush();
            }
        }
        #endregion
    }
}
