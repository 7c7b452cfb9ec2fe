/*
 * Converts between a position across the press width and a zone number. Zone 1 is the alley, of
 * width dAlleyZoneWidth. Zones 2 to iNumZones − 1 each have width dZoneWidth. The last zone takes
 * whatever remains up to dExpectedPressSize, and any position beyond that gives −1.
 */
namespace ATSIICore
{
    public class ZoneLocator
    {
        public double FindZoneStart(int zone, double dZoneWidth, double dAlleyZoneWidth)
        {
            if (zone == 1)
            {
                return 0;
            }
            else
            {
                // Zone z ≥ 2 starts at the alley width plus (z − 2) zone widths, consistent with
                // FindZoneAscending.
                return dZoneWidth * (double) (zone - 2) + (double) dAlleyZoneWidth;
            }
        }

        public int FindZone(double dPatchCenterFromPressEdge, double dZoneWidth, double dAlleyZoneWidth, int iNumZones,
                double dExpectedPressSize, bool bIsAscending)
        {
            int iTmp = FindZoneAscending(dAlleyZoneWidth, dExpectedPressSize, dPatchCenterFromPressEdge, 
                dZoneWidth, iNumZones);

            if (!bIsAscending && iTmp >= 0)
            {
                // Descending numbering mirrors the zones: zone z becomes iNumZones − z + 1, so
                // zone 2 of 5 becomes 4. A result of −1 is left unchanged.
                iTmp = iNumZones - iTmp + 1;
            }
            return iTmp;
        }

        /// <summary>
        /// GSDR# 02-174 Added out of bounds protection to this method
        /// </summary>
        private static int FindZoneAscending(double dAlleyZoneWidth, double dExpectedPressSize, double dPatchCenterFromPressEdge, 
            double dZoneWidth, int iNumZones)
        {
            if (dPatchCenterFromPressEdge < dAlleyZoneWidth)
            {
                return 1;
            }

            double zonedComponent = dPatchCenterFromPressEdge - dAlleyZoneWidth;
            if (zonedComponent < dZoneWidth*(iNumZones - 2))
            {
                // Example with alley 10, width 30 and 5 zones: position 50 gives (int)(40 / 30) +
                // 2 = 3. Zones 2 to 4 cover zoned values below 90, and position 105 with press
                // size 120 falls through to zone 5.
                return ((int) (zonedComponent/dZoneWidth) + 2);
            }

            if (dPatchCenterFromPressEdge < dExpectedPressSize)
            {
                return iNumZones;
            }
            return -1; // The point does not lie in any zone of the expected press size
        }
    }
}
