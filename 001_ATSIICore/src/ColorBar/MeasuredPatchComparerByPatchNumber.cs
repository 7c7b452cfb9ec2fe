using System;
using System.Collections;

namespace ColorBar
{
	/// <summary>
	/// Summary description for MeasuredPatchComparer.
	/// </summary>
	public class MeasuredPatchComparerByPatchNumber : IComparer
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public MeasuredPatchComparerByPatchNumber() {}

		/// <summary>
		/// Perform a comparison of two PatchMeasured objects.
		/// </summary>
		/// <param name="x">One of the PatchMeasured objects to compare.</param>
		/// <param name="y">Another one of the PatchMeasured objects to compare.</param>
		/// <returns>
		///		-1 if x comes before y.
		///		0  if x is equal to y.
		///		1  if x comes after y.
		/// </returns>
		public Int32 Compare(object x, object y)
		{
			// Both arguments must be PatchMeasured. A null or any other type throws
			// ArgumentException, so a list holding nulls cannot be sorted with this comparer.
			PatchMeasured patchMeasuredOne = x as PatchMeasured;
			if (patchMeasuredOne == null)
				throw new ArgumentException("object x is not of type PatchMeasured");

			PatchMeasured patchMeasuredTwo = y as PatchMeasured;
			if (patchMeasuredTwo == null)
				throw new ArgumentException("object y is not of type PatchMeasured");

			// The order follows PatchNumber's own CompareTo. Equal numbers compare as 0, and
			// ArrayList.Sort is not stable, so patches sharing a number may come out in any order.
			return patchMeasuredOne.PatchNumber.CompareTo(patchMeasuredTwo.PatchNumber);
		}
	}
}
