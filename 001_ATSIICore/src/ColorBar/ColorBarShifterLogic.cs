namespace ColorBar
{
	/// <summary>
	/// For handing the logic for shifting color bars to make room for more wells.
	/// </summary>
	public class ColorBarShifterLogic
	{
		private ColorBarShifter			m_shifter;
		private TPatchSignatureUtility	m_tpsUtility;
		private ColorBarModifierFactory m_cbmFactory;

		/// <summary>
		/// Constructor with shifter dependency injected in.
		/// </summary>
		public ColorBarShifterLogic(ColorBarShifter shifter, TPatchSignatureUtility tpsUtility, ColorBarModifierFactory cbmFactory)
		{
			m_shifter = shifter;
			m_tpsUtility = tpsUtility;
			m_cbmFactory = cbmFactory;
		}

		protected ColorBarShifterLogic(){}

		/// <summary>
		/// This is the client call for the logic.
		/// </summary>
		public virtual void ShiftColorBar(int iFirstFilledInkWellNumber, int iNumOfPressInkWells, ColorBarDefinition cbDef)
		{
			//Gets all the ink wells the color bar already has.
			int[] Wells = m_tpsUtility.GetAllInkWells(cbDef);

			// A bar with no wells is left as it is, and Wells[0] below is never read on an empty
			// array.
			if (IsColorBarEmpty(Wells))
				return;
			
			//Assume it's given sorted in ascending order.
			int iLowINk = Wells[0];
					
			// A shift happens only when the lowest well lies below the first filled press well;
			// equal or higher leaves the bar unchanged.
			if (ShouldColorBarBeShifted(iFirstFilledInkWellNumber, iLowINk))
			{
                ColorBarModifier cbm = m_cbmFactory.CreateColorBarModifier(new ColorBarDefinition[] { cbDef });
                // The one-based well number is passed as a zero-based index, so first filled well
                // 3 becomes 2.
                m_shifter.ShiftColorBar(cbm, Wells, iFirstFilledInkWellNumber - 1, iNumOfPressInkWells);
			}
		}

		/// <summary>
		/// True if there are wells to shift.
		/// </summary>
		private bool ShouldColorBarBeShifted(int iFirstFilledInkWellNumber, int iLowInkWellNumber)
		{
			return (iLowInkWellNumber < iFirstFilledInkWellNumber);
		}

		/// <summary>
		/// True if there are no wells.
		/// </summary>
		private bool IsColorBarEmpty(int [] inkWellNumbers)
		{
			return (inkWellNumbers.Length == 0);
		}
	}
}
