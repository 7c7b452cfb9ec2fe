using System;

namespace ATSIICore
{
    public class DeltaECalculationNameConverter
    {
        private const string CIE_2000 = "CIE 2000";
        private const string CIE_94 = "CIE 94";
        private const string CMC = "CMC";
        private const string LABCH = "CIE L*a*b*";

        /// <summary>
        /// return an EDeltaECalculation corresponding to the supplied string
        /// </summary>
        /// <param name="sDeltaE">the string of interest (ie. case is not important, "cie 94" will return EDeltaECalculation.CIE_94)</param>
        /// <returns>the corresponding EDeltaECalculation value</returns>
        public static EDeltaECalculation GetDeltaCalculationFromString(string sDeltaE)
        {
			if (sDeltaE == null)
			{
				throw new ArgumentNullException("sDeltaE");
			}
            // Uppercasing makes the match case-insensitive, e.g. "cie 2000" becomes "CIE 2000".
            // "CIE L*A*B*" never matches the mixed-case LABCH constant, but that input still gets
            // LABCH through the fallback.
            sDeltaE = sDeltaE.ToUpper();
            if (CIE_94.Equals(sDeltaE))
            {
                return EDeltaECalculation.CIE_94;
            }
            else if (CIE_2000.Equals(sDeltaE))
            {
                return EDeltaECalculation.CIE_2000;
            }
            else if (CMC.Equals(sDeltaE))
            {
                return EDeltaECalculation.CMC;
            }
			else if(LABCH.Equals(sDeltaE))
			{
				return EDeltaECalculation.LABCH;
			}
			// Any unrecognised name, including an empty string, falls back to LABCH instead of
			// throwing.
			return EDeltaECalculation.LABCH;
        }

        /// <summary>
        /// return a string (standard) version of the supplied delta E calculation enum 
        /// </summary>
        /// <param name="DECalc">the delta e calculation enum of interest</param>
        /// <returns>the corresponding string</returns>
        /// <exception cref="ArgumentException">the supplied delta e calculation is NOT valid</exception>
        public static string GetDeltaEStringFromEnum(EDeltaECalculation DECalc)
        {
            string retStr;
            switch (DECalc)
            {
                case EDeltaECalculation.CIE_94:
                    retStr = CIE_94;
                    break;
                case EDeltaECalculation.CIE_2000:
                    retStr = CIE_2000;
                    break;
                case EDeltaECalculation.CMC:
                    retStr = CMC;
                    break;
				case EDeltaECalculation.LABCH:
					retStr = LABCH;
					break;
                // Only the four named values map to a string; any other enum value throws.
                default:
                    throw new System.ArgumentException("Invalid Delta E value.");
            }
            return retStr;
        }
    }
}
