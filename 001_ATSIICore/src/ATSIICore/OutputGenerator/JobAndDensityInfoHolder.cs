/*
 * Gathers, for one side of a job's sheet, the pieces that FileWriterCLFUtility prepares for
 * writing. These are one "Unit" line per turned-on ink well, the column id lines, and per-key text
 * entries for density actual and reference values, Lab actual and reference values, and limits.
 * The public constructor does all the work by calling ExtractData once. ExtractData asks the
 * utility for the key range and a printed-zone table, then fills each store in turn, after which
 * the object is only read. The getters hand out copies, an ArrayList Clone or a new Dictionary, so
 * callers can change what they receive without changing the holder.
 */
using System.Collections;
using System.Collections.Generic;
using ATSIICore.Density;
using ATSIICore.Inks;
using ATSIICore.Jobs;

namespace ATSIICore.OutputGenerator
{
    public class JobAndDensityInfoHolder
    {
        /// <summary>
        /// A single utility instance does every lookup and formatting step for this holder.
        /// </summary>
        private readonly FileWriterCLFUtility m_fileWriterCLFUtility;
        /// <summary>
        /// Only ExtractUnitColors adds to this list. It is readonly, so the list object made in the
        /// constructor is the one that gets filled.
        /// </summary>
        private readonly ArrayList m_unitColorLines;
        /// <summary>
        /// Not readonly, because ExtractColumnIds replaces the empty list made in the constructor
        /// with the list the utility returns.
        /// </summary>
        private ArrayList m_columnIdLines;

        /// <summary>
        /// Each of these five maps goes from an int key to its ready-made entry text. The Extract
        /// methods replace each map whole rather than adding to it.
        /// </summary>
        private Dictionary<int, string> m_keysToDensityActualEntries;
        private Dictionary<int, string> m_keysToDensityReferenceEntries;
        private Dictionary<int, string> m_keysToLabActualEntries;
        private Dictionary<int, string> m_keysToLabReferenceEntries;
        private Dictionary<int, string> m_keysToLimitEntries;
        /// <summary>
        /// Set at the end of ExtractData and returned by GetFirstKey and GetLastKey.
        /// </summary>
        private int m_iFirstKey;
        private int m_iLastKey;
        
        /// <summary>
        /// The containers have to exist before ExtractData runs, since ExtractUnitColors adds lines
        /// to m_unitColorLines rather than assigning it.
        /// </summary>
        public JobAndDensityInfoHolder(Job job, IDensityCollectorHolder densityCollectorMap, int nStartingColumnNumber, bool jobSheetSide)
        {
            m_fileWriterCLFUtility = new FileWriterCLFUtility();
            m_unitColorLines = new ArrayList();
            m_columnIdLines = new ArrayList();
            m_keysToDensityActualEntries = new Dictionary<int, string>();
            m_keysToDensityReferenceEntries = new Dictionary<int, string>();
            m_keysToLabActualEntries = new Dictionary<int, string>();
            m_keysToLabReferenceEntries = new Dictionary<int, string>();
            m_keysToLimitEntries = new Dictionary<int, string>();
            ExtractData(job, densityCollectorMap, nStartingColumnNumber, jobSheetSide);
        }

        /// <summary>
        /// Runs no extraction and leaves every field at its default value (null or zero).
        /// </summary>
        internal JobAndDensityInfoHolder()
        {
        }

        public ArrayList GetUnitColorLines()
        {
            // Clone makes a shallow copy: the strings are shared, but adding or removing items in
            // the returned list leaves the holder's list unchanged.
            return (ArrayList)m_unitColorLines.Clone();
        }

        public ArrayList GetColumnIdLines()
        {
            return (ArrayList)m_columnIdLines.Clone();
        }

        public int GetColumnCount()
        {
            // Counts the column id lines, so it equals the Count of the list GetColumnIdLines
            // returns.
            return m_columnIdLines.Count;
        }

        public Dictionary<int, string> GetLimitsEntries()
        {
            // Like the other dictionary getters, this returns a new dictionary with the same
            // pairs, so the stored map cannot be changed through it.
            return new Dictionary<int, string>(m_keysToLimitEntries);
        }

        public Dictionary<int, string> GetDensityKeyActualEntries()
        {
            return new Dictionary<int, string>(m_keysToDensityActualEntries);
        }

        public Dictionary<int, string> GetDensityKeyReferenceEntries()
        {
            return new Dictionary<int, string>(m_keysToDensityReferenceEntries);
        }

        public Dictionary<int, string> GetLabKeyActualEntries()
        {
            return new Dictionary<int, string>(m_keysToLabActualEntries);
        }

        public Dictionary<int, string> GetLabKeyReferenceEntries()
        {
            return new Dictionary<int, string>(m_keysToLabReferenceEntries);
        }

        public int GetFirstKey()
        {
            return m_iFirstKey;
        }

        public int GetLastKey()
        {
            return m_iLastKey;
        }

        /// <summary>
        /// For a perfecting job the wells are looked up for the given side; for any other job the
        /// side flag is not used.
        /// </summary>
        private InkWellsInterface GetInkWellsInterface(Job job, bool jobSheetSide)
        {
            if (job.IsPerfecting())
            {
                return ((JobPerfecting)job).GetInkWellsInterface(jobSheetSide);
            }
            else
            {
                return job.GetInkWellsInterface();
            }
        }

        /// <summary>
        /// The key range and printedZoneList are computed once here and shared by all four density
        /// and Lab extractions, so they all cover the same keys and zones.
        /// </summary>
        private void ExtractData(Job job, IDensityCollectorHolder densityCollectorMap, int nStartingColumnNumber, bool jobSheetSide)
        {
            int firstKey = m_fileWriterCLFUtility.GetFirstKey(job);
            int lastKey = m_fileWriterCLFUtility.GetLastKey(job);

            bool[,] printedZoneList = m_fileWriterCLFUtility.GetPrintedZoneList(job, 
                GetInkWellsInterface(job, jobSheetSide).StartLocation, firstKey, lastKey, densityCollectorMap);
            // The same "any densities collected" flag goes to the density and Lab extractions
            // alike.
            var hasMeasurementBeenTaken = densityCollectorMap.HasAnyCollectedDensities();

            // Unit colours and column ids use neither the key range nor the zone table.
            ExtractUnitColors(job, jobSheetSide);
            ExtractColumnIds(job, nStartingColumnNumber, jobSheetSide);
            ExtractDensityKeys(job, densityCollectorMap, ECLFType.ACTUAL_VALUES, firstKey, lastKey, printedZoneList, hasMeasurementBeenTaken, jobSheetSide);
            ExtractDensityKeys(job, densityCollectorMap, ECLFType.REFERENCE_VALUES, firstKey, lastKey, printedZoneList, hasMeasurementBeenTaken, jobSheetSide);
            ExtractLabKeys(job, ECLFType.ACTUAL_VALUES, firstKey, lastKey, printedZoneList, hasMeasurementBeenTaken, jobSheetSide);
            ExtractLabKeys(job, ECLFType.REFERENCE_VALUES, firstKey, lastKey, printedZoneList, hasMeasurementBeenTaken, jobSheetSide);
             
            ExtractLimits(job, firstKey, lastKey, jobSheetSide);

            m_iFirstKey = m_fileWriterCLFUtility.GetFirstKey(job);
            m_iLastKey = m_fileWriterCLFUtility.GetLastKey(job);
        }

        private void ExtractUnitColors(Job job, bool isSheetFront)
        {
            InkWellsInterface iwi = GetInkWellsInterface(job, isSheetFront);

            // Scans a fixed 16 wells from StartLocation; for StartLocation 1 that is wells 1
            // through 16.
            for (int wellNum = iwi.StartLocation; wellNum < iwi.StartLocation + 16; wellNum++)
            {
                // The number written in the line is this adjusted one, which depends on the side,
                // press type and ink units. The ink is still looked up by the unadjusted wellNum.
                int adjustedWellNum = m_fileWriterCLFUtility.GetAdjustedInkWellNumber(wellNum, isSheetFront, job.Press.GetPressType(), job.Press.GetInkUnits());

                Ink inkForWell = iwi.GetInk(wellNum);
                // A well with no ink, or one that is not turned on, produces no line, so the list
                // can end up with fewer than 16 lines or none at all.
                if((inkForWell != null) && (iwi.IsTurnOn(wellNum)))
                {
                    ColorData localInkColor = inkForWell.GetInkColor();
                    double lab_L = localInkColor.GetLab().L;
                    double lab_a = localInkColor.GetLab().a;
                    double lab_b = localInkColor.GetLab().b;
                    string densityResponse = FileWriterUtil.GetDensityResponseName(inkForWell.DensityResponse);
                    string inkName = m_fileWriterCLFUtility.GetAdjustedInkName(inkForWell.InkUniqueName, job.Press.GetPressType(), isSheetFront, adjustedWellNum);
                    // For adjusted well 3, ink name Cyan and Lab (55.1, -37.25, -50), this builds
                    // "Unit3 = Cyan, 55.100 -37.250 -50.000 ". That is followed by the response
                    // name and "\r\n". Each Lab value is written with three decimals using
                    // FileWriterUtil's default number format.
                    string unitColorLine = new System.Text.StringBuilder()
                        .Append("Unit").Append(adjustedWellNum).Append( " = ").Append( inkName).Append( ", ").AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT,"{0:####0.000}",lab_L).Append( " ")
                        .AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:####0.000}",lab_a).Append( " ")
                        .AppendFormat(FileWriterUtil.NUMFORMAT_DEFAULT, "{0:####0.000}",lab_b).Append( " ")
                        .Append(densityResponse).Append("\r\n").ToString();
                    m_unitColorLines.Add(unitColorLine);
                }
            }
        }

        private void ExtractColumnIds(Job job, int nStartingColumnNumber, bool isSheetFront)
        {
            // The number of printing units passed in is the press's count for this side.
            m_columnIdLines = m_fileWriterCLFUtility.GetColumnInformationForSide(job, GetInkWellsInterface(job, isSheetFront),
                m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(job.Press, isSheetFront), false, nStartingColumnNumber);
        }

        private void ExtractDensityKeys(Job job, IDensityCollectorHolder densityCollectorMap, ECLFType eType, int firstKey, int lastKey, 
            bool[,] printedZoneList, bool hasMeasurementBeenTaken, bool isSheetFront)
        {
            // The ACTUAL_VALUES and REFERENCE_VALUES runs go through this same call; only eType
            // differs between them.
            Dictionary<int, string> keysToEntries =
                m_fileWriterCLFUtility.GetDensityKeysPerSide(job, firstKey, lastKey, 
                GetInkWellsInterface(job, isSheetFront).StartLocation, m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(job.Press, isSheetFront), false, 
                eType, printedZoneList, densityCollectorMap, hasMeasurementBeenTaken, isSheetFront);
            // Any eType other than ACTUAL_VALUES is stored as the reference map.
            if (eType == ECLFType.ACTUAL_VALUES)
            {
                m_keysToDensityActualEntries = keysToEntries;
            }
            else
            {
                m_keysToDensityReferenceEntries = keysToEntries;
            }
        }

        private void ExtractLabKeys(Job job, ECLFType eType, int firstKey, int lastKey, 
            bool[,] printedZoneList, bool hasMeasurementBeenTaken, bool isSheetFront)
        {
            // Same shape as the density call, but no density collector map is passed.
            Dictionary<int, string> keysToEntries =
                m_fileWriterCLFUtility.GetLabVsKeysForSide(job, firstKey, lastKey,
                GetInkWellsInterface(job, isSheetFront).StartLocation, m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(job.Press, isSheetFront),
                false, eType, printedZoneList, hasMeasurementBeenTaken, isSheetFront);
            // As with density keys, any eType other than ACTUAL_VALUES fills the reference map.
            if (eType == ECLFType.ACTUAL_VALUES)
            {
                m_keysToLabActualEntries = keysToEntries;
            }
            else
            {
                m_keysToLabReferenceEntries = keysToEntries;
            }
        }

        private void ExtractLimits(Job job, int firstKey, int lastKey, bool isSheetFront)
        {
            // Passes the job's own IsSheetFront() as well as the requested side, along with the
            // GetTarTolsWrapper() result and the ink wells for this side.
            m_keysToLimitEntries = m_fileWriterCLFUtility.GetLimitsForSide(
                    job, firstKey, lastKey, GetInkWellsInterface(job, isSheetFront).StartLocation, 
                    m_fileWriterCLFUtility.NumberPrintingUnitsPerSide(job.Press, isSheetFront), 
                    job.IsSheetFront(), job.Press.GetPressType(), false, GetInkWellsInterface(job, isSheetFront), 
                    job.GetTarTolsWrapper(), isSheetFront);
        }
    }
}
