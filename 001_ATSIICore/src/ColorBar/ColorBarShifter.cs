namespace ColorBar
{
    /// <summary>
    /// Shifts ColorBars.  
    ///
    /// 96 Colors includes:
    /// 96 - 54 = 42 extra
    /// 42 / 21 = 2 (for two star targets) + 1 (PHC) + 1 (for unity ballance point) 
    /// 
    /// 126 Colors includes:
    /// 126 - 54 = 72 extra
    /// 72 / 21 = 3 (for 3 star targets) + 1 (PHC) + 1 (for unity ballance point)
    /// </summary>
    public class ColorBarShifter
    {
        public ColorBarShifter()
        {
           
        }

        /// <summary>
        /// To shift the color bar left we need to find the ink wells that have a value that is greater than the maximum number of ink wells supported
        /// for a color bar that we shift left.  The simple case is to skip the first Star, PHC, unity for the star we add the units to the 2nd Star, PHC, Unity
        /// </summary>
        public virtual void ShiftColorBar(ColorBarModifier cbModifier, int[] arrInkWellNumbers, int iUnitsToShift, int iNumOfPressInkWells)
        {
            // Every ink-well number is shifted by the same amount and wraps round past the
            // maximum. Example: maximum 20, shift 3: well 18 becomes 21, which wraps to 1; well 5
            // becomes 8.
            int iNewInkWellValue;
            //sum of ink wells supported by saddle, so we can overflow
            int iSaddleSumMaxInkWell = GetMaxNumberOfInkWells(arrInkWellNumbers, iNumOfPressInkWells);

            foreach (var inkWellNumber in arrInkWellNumbers)
            {
                
                iNewInkWellValue = inkWellNumber + iUnitsToShift;

                if (iNewInkWellValue > iSaddleSumMaxInkWell)
                {

                    // The first argument is always 0, so only colour bar 0 is updated.
                    cbModifier.UpdateSingleColorBarWithNewInkwell(0, inkWellNumber, iNewInkWellValue - iSaddleSumMaxInkWell);
                }
                else
                {
                    cbModifier.UpdateSingleColorBarWithNewInkwell(0, inkWellNumber, iNewInkWellValue);
                }
            }
        }

        /// <summary>
        /// Returns the number of ink wells supported
        /// </summary>
        private int GetMaxNumberOfInkWells(int[] arrInkWellNumbers, int iNumOfPressInkWells)
        {
            //because we have two stars the greater of iPressInkWells or iLastInkWellNumber is the maximum count of supported ink wells...
            int iLastInkWellNumber = (arrInkWellNumbers.Length > 0) ? arrInkWellNumbers[arrInkWellNumbers.Length - 1] : 0;

            // The maximum is taken from the last array element, so this assumes the numbers are in
            // ascending order. Example: last well 24 on a 20-well press gives 24; an empty array
            // gives the press count.
            if (iLastInkWellNumber > iNumOfPressInkWells)
            {
                return iLastInkWellNumber;
            }
            else
            {
                return iNumOfPressInkWells;
            }
        }
    }
}
