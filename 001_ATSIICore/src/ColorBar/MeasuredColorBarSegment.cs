using System;
using System.Collections;

namespace ColorBar
{
	/// <summary>
	/// Combines all of the measured patches for an interval (or segment) of a color bar into a single object.
	/// </summary>
	public class MeasuredColorBarSegment : IMeasuredColorBarSegment, ICollection, IEnumerable
	{
		#region Private Data Members

		/// <summary>
		/// Holds the measured patches in insertion order until Sort is called. Nothing here checks
		/// types, so Add and AddRange accept any object, and the casts in the indexer and
		/// GetMeasuredColorBarSegment throw on a non-PatchMeasured item.
		/// </summary>
		private ArrayList m_alPatches; // list of measured patch data objects

		#endregion

		#region Constructors

		///<summary>
		///  Default constructor.
		///</summary>
		public MeasuredColorBarSegment()
		{
			m_alPatches = new ArrayList();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Add a measured patch to this segment.
		/// </summary>
		/// <param name="pm">Patch Measured.</param>
		public void AddPatchMeasured(PatchMeasured pm) { m_alPatches.Add(pm); }

		/// <summary>
		/// Add a collection of MeasuredColorBarSegments to this MeasuredColorBarSegment.
		/// </summary>
		/// <param name="segment">Collection of MeasuredColorBarSegments to add.</param>
		public void AddRange(MeasuredColorBarSegment segment) { m_alPatches.AddRange(segment); }

		/// <summary>
		/// Use the comparer to sort the list of PatchMeasured objects.
		/// </summary>
		/// <param name="iIndex">The zero-based starting index of the range to sort.</param>
		/// <param name="iCount">The length of the range to sort.</param>
		/// <param name="comparer">The comparer to use.</param>
		public void Sort(int iIndex, int iCount, IComparer comparer) { m_alPatches.Sort(iIndex, iCount, comparer); }

        /// <summary>
        /// Copies patches by list position, not by PatchNumber, from iFromPatch to iToPatch
        /// inclusive. With 10 patches, 2 and 4 gives the patches at indexes 2, 3 and 4. Indexes
        /// outside the list are simply skipped, so a range with from greater than to, or one wholly
        /// out of range, returns an empty segment instead of throwing.
        /// </summary>
        public virtual MeasuredColorBarSegment GetMeasuredColorBarSegment(int iFromPatch, int iToPatch)
        {
            MeasuredColorBarSegment mcbs = new MeasuredColorBarSegment();

            for (int i = 0; i < m_alPatches.Count; ++i)
            {
                if ((i >= iFromPatch) && (i <= iToPatch))
                {
                    // The new segment holds references to the same PatchMeasured objects, not
                    // copies, so changing a patch through either segment shows in both.
                    mcbs.AddPatchMeasured((PatchMeasured)m_alPatches[i]);
                }
            }

            return mcbs;
        }


		/// <summary>
		/// Sorts the elements in the entire <see cref="T:System.Collections.ArrayList"></see>. using the
		/// specified <see cref="T:System.Collections.IComparer"></see>.
		/// </summary>
		/// <param name="comparer">The <see cref="T:System.Collections.IComparer"></see> implementation to use when
		/// comparing elements. -or- null to use the <see cref="T:System.IComparable"></see> implementation of each element.</param>
		public void Sort(IComparer comparer) { m_alPatches.Sort(comparer); }

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the number of measured patches contained in this segment.
		/// </summary>
		public virtual int Count { get { return m_alPatches.Count; } }

		/// <summary>
		/// Removes all objects from the System.Collections.ArrayList collection.
		/// </summary>
		public void Clear() { m_alPatches.Clear(); }

		/// <summary>
		/// Check to see if a patch at the given index exist in this segement.
		/// </summary>
		/// <param name="iIndex">The zero-based index of the object to get or set.</param>
		/// <returns>True if patch exist at the index, False if no patch at the index.</returns>
		public bool DoesPatchMeasuredExist(int iIndex)
        {
			// This only checks the position is inside the list; it does not check that the entry
			// there is a PatchMeasured or is non-null.
			if ((iIndex >= 0) && (iIndex < Count))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The indexer for this class.
		/// </summary>
		public PatchMeasured this[int iIndex] { get { return ((PatchMeasured)m_alPatches[iIndex]); } }


		/// <summary>
		/// Gets a value indicating whether access to the <see cref="T:System.Collections.ICollection"></see> is synchronized (thread-safe).
		/// </summary>
		/// <value>true if access to the <see cref="T:System.Collections.ICollection"></see> is synchronized (thread-safe); otherwise, false. The
		/// default is false.</value>
		public bool IsSynchronized { get { return m_alPatches.IsSynchronized; } }


		/// <summary>
		/// Copies the entire <see cref="T:System.Collections.ArrayList"></see> to a compatible one-dimensional
		/// <see cref="T:System.Array"></see>, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="T:System.Array"></see> that is the destination of the elements copied
		/// from <see cref="T:System.Collections.ArrayList"></see>. The <see cref="T:System.Array"></see> must
		/// have zero-based indexing.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		/// <exception cref="T:System.ArgumentNullException"> array is null.</exception>
		/// <exception cref="T:System.ArgumentException"> The number of elements in the source
		/// <see cref="T:System.Collections.ArrayList"></see> is greater than the available space from index
		/// to the end of the destination array.</exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException"> index is less than
		/// zero.</exception>
		/// <exception cref="T:System.RankException"> array is multidimensional.</exception>
		public void CopyTo (Array array, int index) { m_alPatches.CopyTo(array, index); }


		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"></see>.
		/// </summary>
		/// <value>An object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"></see>.</value>
		public object SyncRoot { get { return m_alPatches.SyncRoot; } }


		/// <summary>
		/// Returns an <see cref="T:System.Collections.IEnumerator"></see>
		/// for the entire <see cref="T:System.Collections.ArrayList"></see>.
		/// </summary>
		/// <returns>An <see cref="T:System.Collections.IEnumerator"></see>
		/// for the entire <see cref="T:System.Collections.ArrayList"></see>.</returns>
		public IEnumerator GetEnumerator () { return m_alPatches.GetEnumerator (); }

		#endregion

		/// <summary>
		/// Remove the given (measured) patch from this MeasuredColorBarSegment
		/// </summary>
		/// <param name="patch"></param>
		public void Remove(PatchMeasured patch)
		{
			// ArrayList.Remove takes out only the first match found by Equals and does nothing
			// when the patch is absent.
			m_alPatches.Remove(patch);
		}

        /// <summary>
        /// Get the number of Duds in this segment.
        /// </summary>
        /// <returns></returns>
        public virtual int GetNumberOfDuds()
        {
            int iNumDuds = 0;
            // The foreach casts each entry to PatchMeasured, so a null entry throws on pm.IsDud
            // and a foreign type throws InvalidCastException.
            foreach (PatchMeasured pm in m_alPatches)
            {
                if (pm.IsDud)
                {
                    iNumDuds++;
                }
            }
            return iNumDuds;
        }
	}
}
