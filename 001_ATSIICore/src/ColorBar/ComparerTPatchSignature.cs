using System;
using System.Collections;

namespace ColorBar
{
	/// <summary>
	/// Summary description for ComparerTPatchSignature.
	/// </summary>
	public class ComparerTPatchSignature : IComparer
	{
	/// <summary>
	/// Initializes a new instance of the <see cref="ComparerTPatchSignature"/> class.
	/// </summary>
		public ComparerTPatchSignature()
		{}
		/// <summary>
		/// Compares two <see cref="TPatchSignature">TPatchSignatures</see>.
		/// </summary>
		/// <param name="x">A <see cref="TPatchSignature">TPatchSignature</see>.</param>
		/// <param name="y">Another <see cref="TPatchSignature">TPatchSignature</see>.</param>
		/// <returns>
		///		&lt; 0 if <b>x</b> &lt; <b>y</b><br>
		///		0 if <b>x</b> = <b>y</b><br>
		///		&gt; 0 if <b>x</b> &gt; <b>y</b></returns>
		public int Compare(object x, object y)
		{
			// Null fails the is check, so a null argument raises ArgumentException rather than
			// ArgumentNullException.
			if(!(x is TPatchSignature))
				throw new ArgumentException("First Argument is not an TPatchSignature.");
			if(!(y is TPatchSignature))
				throw new ArgumentException("Second Argument is not an TPatchSignature.");

			TPatchSignature patchSigX = (TPatchSignature)x;
			TPatchSignature patchSigY = (TPatchSignature)y;

			// Sort based on the first member variable which has values set.
			int iCompareValue = patchSigX.PatchType.CompareTo(patchSigY.PatchType);
			if(iCompareValue == 0)
			{
				iCompareValue = patchSigX.IInkWell1.CompareTo(patchSigY.IInkWell1);
				if(iCompareValue == 0)
				{
					iCompareValue = patchSigX.IInkWell2.CompareTo(patchSigY.IInkWell2);
					if(iCompareValue == 0)
					{
						iCompareValue = patchSigX.IInkWell3.CompareTo(patchSigY.IInkWell3);
						if(iCompareValue == 0)
						{
							iCompareValue = patchSigX.ITintPercent1.CompareTo(patchSigY.ITintPercent1);
							if(iCompareValue == 0)
							{
								iCompareValue = patchSigX.ITintPercent2.CompareTo(patchSigY.ITintPercent2);
								if(iCompareValue == 0)
								{
									iCompareValue = patchSigX.ITintPercent3.CompareTo(patchSigY.ITintPercent3);
								}
							}
						}
					}
				}
			}
			return iCompareValue;
		}
	}
}
