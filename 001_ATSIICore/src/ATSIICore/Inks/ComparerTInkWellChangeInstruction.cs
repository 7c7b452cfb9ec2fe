namespace ATSIICore.Inks
{
	/// <summary>
	/// Compares ink well change instructions by their action.
	/// </summary>
	public class ComparerTInkWellChangeInstruction: System.Collections.IComparer
	{
		public ComparerTInkWellChangeInstruction( ) 
		{
		}


		/// <summary>
		/// Both arguments are cast without a check, so anything that is not a
		/// TInkWellChangeInstruction throws InvalidCastException.
		/// </summary>
		public int Compare(object x, object y)
		{
			TInkWellChangeInstruction tIWCVx = (TInkWellChangeInstruction) x;
			TInkWellChangeInstruction tIWCVy = (TInkWellChangeInstruction) y;

			//comparing TInkWellChangeInstructions' actions.
			return tIWCVx.InkWellAction.CompareTo(tIWCVy.InkWellAction);
		}
	}
}
