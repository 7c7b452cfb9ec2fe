using ColorBar;
using ATSIICore.Inks;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for ColorBarShifterDriver.
	/// </summary>
	public class ColorBarShifterDriver
	{
		/// <summary>
		/// The ColorBarShifterLogic 
		/// </summary>
		private ColorBarShifterLogic m_cbsLogic;

		/// <summary>
		/// Creates a new ColorBarShifterDriver
		/// </summary>
		/// <param name="cbsLogic"></param>
		public ColorBarShifterDriver(ColorBarShifterLogic cbsLogic)
		{
			m_cbsLogic= cbsLogic;
		}

		protected ColorBarShifterDriver(){}

		/// <summary>
		/// Shift the color bar over. Finds the first filled ink well, converts it
		/// to its unadjusted number and lets the shifter logic shift the color bar.
		/// </summary>
		/// <param name="cbDef">The color bar definition</param>
		/// <param name="inkWells">An indexer into the ink wells</param>
		/// <param name="iNumOfInkWells">The number of ink wells within the current inking configuration.</param>
		public virtual void ShiftColorBar(ColorBarDefinition cbDef, InkWellsInterface inkWells, int iNumOfInkWells)
		{
			// The first filled well is found in adjusted numbering and converted back, since the
			// shifter logic works in unadjusted numbers.
			int iFirstFilledInkWell = inkWells.GetFirstFilledInkWellNumber();
			iFirstFilledInkWell = inkWells.GetUnAdjustedInkWellINumberFromAdjustedInkWellNumber(iFirstFilledInkWell);

			m_cbsLogic.ShiftColorBar(iFirstFilledInkWell, iNumOfInkWells, cbDef);
		}
	}
}
