using System;

namespace AlraLio.Utility.Collections
{
	/// <summary>
	/// Summary description for Iterator.
	/// </summary>
	public abstract class Iterator
	{
		#region members
		protected int m_iMaxVal;
		protected int m_iMinVal;
		protected int m_iCurrentVal;
		#endregion
		#region Abstracts
		/// <summary>Sets the current value to the start value.</summary>
		public abstract void Start();

		/// <summary>Returns true when the current value equals
		/// the end value.</summary>
		public abstract bool IsEnd();

		/// <summary>Increments or decrements the current value.</summary>
		public abstract void Next();
		#endregion

		#region Construction
		protected Iterator() {}
		#endregion
		
		#region static create method
		/// <summary>
		/// <para>Creates a forward or backward iterator that iterates from
		/// iVal1 to iVal2. If iVal1 is less than iVal2 then a forward iterator
		/// is created and if iVal1 is greater than iVal2 then a backward
		/// iterator is created.</para>
		/// </summary>
		public static Iterator Create(int iVal1, int iVal2)
		{
			// Equal values produce a forward iterator that is already at its end.
			if(iVal1 > iVal2)
			{
				return new IteratorBackward(iVal1,iVal2);
			}
			return new IteratorForward(iVal1, iVal2);
		}
		#endregion
		
		#region value accessors
		/// <summary>Returns the current value.</summary>
		public int GetVal()
		{
			return m_iCurrentVal;
		}
		#endregion
	}

	#region IteratorForward
	/// <summary>
	/// <para>An integer iterator that iterates from iVal1 to iVal2
	/// inclusively.</para>
	/// </summary>
	public class IteratorForward:Iterator
	{
		#region construction
		public IteratorForward(int iVal1, int iVal2)
		{
			// Min and max are taken so the forward iterator always runs upward, whatever order the
			// arguments came in.
			m_iMaxVal = Math.Max(iVal1,iVal2);
			m_iMinVal = Math.Min(iVal1,iVal2);
			// Start is called so GetVal is valid straight after construction.
			Start();
		}
		#endregion
		
		#region Override IIterator 
		/// <summary>Sets the current value to the min integer.</summary>
		public override void Start()
		{
			m_iCurrentVal = m_iMinVal;
		}

		/// <summary>Indicates that the end of the iteration for the specific
		/// iterator has reached.</summary>
		/// <returns>True: end of enumaration.</returns>
		public override bool IsEnd()
		{
			// The end value itself is reached and returned by GetVal, so a loop must read the
			// value before testing IsEnd; for 2 to 4 the values are 2, 3, 4.
			return m_iCurrentVal >=  m_iMaxVal;
		}

		/// <summary>Increments the current value.</summary>
		public override void Next()
		{
			// Next stops at the end, so calling it again leaves the value at the maximum.
			if(!IsEnd())
			{
				m_iCurrentVal++;
			}
		}
		#endregion
	}
	#endregion
	#region IteratorBackward
	/// <summary>
	/// <para>An integer iterator that starts from iVal1 and decrements down to iVal2.</para>
	/// </summary>
	public class IteratorBackward:Iterator
	{
		#region construction
		public IteratorBackward(int iVal1, int iVal2)
		{
			m_iMaxVal = Math.Max(iVal1,iVal2);
			m_iMinVal = Math.Min(iVal1,iVal2);
			Start();
		}
		#endregion
		#region Override Iteratorr
		/// <summary>Sets the current value to the max integer.</summary>
		public override void Start()
		{
			m_iCurrentVal = m_iMaxVal;
		}

		/// <summary>Indicates that the end of the iteration for the specific
		/// iterator has reached.</summary>
		/// <returns>True: end of enumaration.</returns>
		public override bool IsEnd()
		{
			// Counting down from 5 to 3 yields 5, 4, 3, then Next has no effect.
			return m_iCurrentVal<= m_iMinVal;
		}

		/// <summary>Decrements the current value.</summary>
		public override void Next()
		{
			if(!IsEnd())
			{
				m_iCurrentVal--;
			}
		}
		#endregion
	}
	#endregion
}
