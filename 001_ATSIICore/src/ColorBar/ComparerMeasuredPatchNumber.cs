using System;
using System.Collections;

namespace ColorBar
{
	/// <summary>
	/// Comparer class for the PatchMeasured class
	/// </summary>
	public class ComparerMeasuredPatchNumber : IComparer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="ComparerMeasuredPatchNumber"/> class.
		/// </summary>
		public ComparerMeasuredPatchNumber()
		{}

		#region IComparer Members

		/// <summary>
		/// Compare two PatchMeasured objects based on the PatchNumber.
		/// </summary>
		/// <param name="x">x must be a PatchMeasured.</param>
		/// <param name="y">y must be a PatchMeasured too.</param>
		/// <returns>
		///		&lt; 0 if <b>x</b> &lt; <b>y</b><br>
		///		0		if <b>x</b> = <b>y</b><br>
		///		&gt; 0 if <b>x</b> &gt; <b>y</b></returns>
		public int Compare(object x, object y)
		{
			if(x == null)
				throw new ArgumentNullException("x");

			if(y == null)
				throw new ArgumentNullException("y");

			if(!(x is PatchMeasured))
				throw new ArgumentException("x must be a PatchMeasured object");

			if(!(y is PatchMeasured))
				throw new ArgumentException("y must be a PatchMeasured object");

			PatchMeasured param1 = x as PatchMeasured;
			PatchMeasured param2 = y as PatchMeasured;

			// Compared explicitly instead of subtracting, so large patch numbers cannot overflow
			// the result.
			if(param1.PatchNumber < param2.PatchNumber)
				return -1;
			if(param1.PatchNumber > param2.PatchNumber)
				return 1;

			return 0;
		}

		#endregion
	}
}
