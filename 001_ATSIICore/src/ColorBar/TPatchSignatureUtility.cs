using System;
using System.Collections;
using AlraLio.Collections;

namespace ColorBar
{
	/// <summary>
	/// TPatchSignatureUtility is a utility class to get ink wells info from its associated color bar
	/// </summary>
	public class TPatchSignatureUtility
	{
		/// <summary>
		/// Gets all ink wells used by the patches of the color bar.
		/// </summary>
		/// <param name="cbDef">The cb def.</param>
		public virtual int[] GetAllInkWells(ColorBarDefinition cbDef)
		{
			// The set from the color bar must hold only TPatchSignature items, or the cast to the
			// typed array throws.
			return GetAllInkWells((TPatchSignature[]) cbDef.GetTPatchSignaturesSet().ToArray(typeof(TPatchSignature)));
		}

		/// <summary>
		/// Gets all ink wells used by the given patch signatures.
		/// </summary>
		/// <param name="tPatchSignatures">The transformation patch types.</param>
		/// <returns>InkWells</returns>
		public virtual int[] GetAllInkWells(TPatchSignature[] tPatchSignatures)
		{
			// A set drops duplicate wells that several patches share.
			Set theSet = new Set();

			foreach(TPatchSignature tPatchSignature in tPatchSignatures)
			{
				// skip any inkwells that are <= 0
				AddTPSInkWells(theSet, tPatchSignature);
			}

			ArrayList arlToReturn = new ArrayList(theSet);
			// The result is sorted ascending. Example: wells 3, 1, 3, 0 give {1, 3}.
			arlToReturn.Sort();

			return (int[]) arlToReturn.ToArray(typeof(int));
		}

		/// <summary>
		/// Creates the solid patch.
		/// </summary>
		/// <param name="inkWell">The ink well.</param>
		public virtual TPatchSignature CreateSolidPatch(int inkWell)
		{
			// A value of -1 marks an unused second or third well or tint; a solid uses one well at
			// 100 percent.
			return new TPatchSignature(EPatchType.SOLID, inkWell, -1, -1, 100, -1, -1);
		}

		/// <summary>
		/// Adds the TPS ink wells.
		/// </summary>
		/// <param name="set">The set.</param>
		/// <param name="signature">The signature.</param>
		private static void AddTPSInkWells(Set set, TPatchSignature signature)
		{
			// Wells of 0 or less mark unused slots and are never added.
			if(signature.IInkWell1 > 0)
			{
				set.Add(signature.IInkWell1);
			}
			if(signature.IInkWell2 > 0)
			{
				set.Add(signature.IInkWell2);
			}
			if(signature.IInkWell3 > 0)
			{
				set.Add(signature.IInkWell3);
			}
		}
	}
}
