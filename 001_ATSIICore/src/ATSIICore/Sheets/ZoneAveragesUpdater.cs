/*
 * Copies the averaged calculation items from an AverageCalculatedItemHolder into a ZoneAverages
 * object made by a ZoneAveragesBuilder, and puts it on a Sheet. SetSheet must be called before
 * UpdateZoneAverages, which otherwise throws. If the holder returns null, the sheet's existing
 * ZoneAverages is left as it was.
 */
using System.Collections.Generic;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// Implement of IZoneAveragesUpdater
    /// </summary>
    public class ZoneAveragesUpdater : IZoneAveragesUpdater
    {
        /// <summary>
        /// Not readonly because SetSheet can point the updater at another sheet; it stays null
        /// until SetSheet is called.
        /// </summary>
        private Sheet m_sheet;
        private readonly AverageCalculatedItemHolder m_averageCalculatedItemHolder;
        private readonly ZoneAveragesBuilder m_zoneAveragesBuilder;

        public ZoneAveragesUpdater(AverageCalculatedItemHolder averageCalculatedItemHolder,
                                   ZoneAveragesBuilder zoneAveragesBuilder)
        {
            m_averageCalculatedItemHolder = averageCalculatedItemHolder;
            m_zoneAveragesBuilder = zoneAveragesBuilder;
        }

        public void SetSheet(Sheet sheet)
        {
            m_sheet = sheet;
        }

        /// <summary>
        /// Update zone averages
        /// </summary>
        /// <exception cref="System.ApplicationException">No Sheet was set</exception>
        /// <param name="iMinPrintedZone">minimum zone printed</param>
        /// <param name="iMaxPrintedZone">maximum zone printed</param>
        public void UpdateZoneAverages(int iMinPrintedZone, int iMaxPrintedZone)
        {
            if (m_sheet == null)
            {
                throw new System.ApplicationException("No Sheet was set");
            }

            IList<AveragedCalculationItem> zoneAveragesList = m_averageCalculatedItemHolder.GetAveragedCalculationItems();

            if (zoneAveragesList == null)
            {
                return;
            }

            ZoneAverages zoneAverages = m_zoneAveragesBuilder.CreateZoneAverages();
            zoneAverages.AddAveragedCalculationItems(zoneAveragesList);

            // The sheet's ZoneAverages is overwritten with the object built on each successful
            // call.
            m_sheet.ZoneAverages = zoneAverages;
        }

    }
}
