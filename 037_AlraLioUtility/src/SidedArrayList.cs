using System;
using System.Collections;
using System.Windows.Forms;

namespace AlraLio.Utility
{
	/// <summary>
	/// Two parallel lists indexed together, front on top and back on bottom; a slot counts as empty
	/// when it holds EmptyObject().
	/// </summary>
	[Serializable()]
	public class SidedArrayList
	{
		protected ArrayList m_TheListTop = new ArrayList();
		protected ArrayList m_TheListBottom = new ArrayList();

        public SidedArrayList() { }

		public object Get(int iIndex, bool bIsFront)
		{
            if (!IsValidIndex(iIndex)) return null;
			return GetElementsArray(bIsFront)[iIndex];
		}
		
		public object[] Get(int iIndex)
		{
            if (!IsValidIndex(iIndex)) return null;
			return new object[]{ GetElementsArray(true)[iIndex], GetElementsArray(false)[iIndex]};
		}

		public void Add(object ob, bool bIsFrontSide )
		{
            // Starts a new slot only when the list is empty or the last slot on this side is
            // taken, so adding front then back fills one slot; adding front twice opens two.
            if ((GetNumberElements() == 0) || HasValidLastObject(bIsFrontSide)) AddOneEmptyElementToArrays();
			GetElementsArray(bIsFrontSide)[GetNumberElements() - 1] = ob;
		}

		public void Add(object ob, bool bIsFrontSide, int iIndex )
		{
			// Pads both lists with empty slots up to the index, e.g. index 3 on an empty list
			// gives four slots with only slot 3 filled.
			while (GetNumberElements() < (iIndex + 1))
                AddOneEmptyElementToArrays();

			GetElementsArray(bIsFrontSide)[iIndex] = ob;
		}

        public bool HasValidLastObject(bool bIsFrontSide)
        {
            if (GetNumberElements() == 0) return false;
            return !IsEmptyObject(GetElementsArray(bIsFrontSide)[GetNumberElements() - 1]);
        }
		
		/// <summary>
		/// Removes the whole slot only when the other side is already empty; otherwise only this
		/// side is blanked so the pair stays aligned.
		/// </summary>
		public void Delete(int iIndex, bool bIsFront)
		{
			if (!IsValidIndex(iIndex)) throw new IndexOutOfRangeException(); 

			
			if (bIsFront)
			{
				if (IsEmptyObject(m_TheListBottom[iIndex]))
				{
					m_TheListTop.RemoveAt(iIndex);
					m_TheListBottom.RemoveAt(iIndex);
				}
				else
				{
					m_TheListTop[iIndex] = EmptyObject();
				}

			}
			else
			{
				if (IsEmptyObject(m_TheListTop[iIndex]))
				{
					m_TheListTop.RemoveAt(iIndex);
					m_TheListBottom.RemoveAt(iIndex);
				}
				else
				{
					m_TheListBottom[iIndex] = EmptyObject();
				}
			}
			
		}
		
		public bool ReplaceAt(int iIndex, bool bIsFront, object objectToReplaceWith)
		{
			if (IsValidIndex(iIndex))
			{
				GetElementsArray(bIsFront)[iIndex] = objectToReplaceWith;
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// return true if the given side holds no non-empty element
		/// </summary>
		public bool IsEmptySide(bool bIsFront)
		{
			foreach(object ob in GetElementsArray(bIsFront))
			{
				if (!IsEmptyObject(ob))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// return true if both sides hold no non-empty element
		/// </summary>
		public bool IsEmptyAnySide()
		{
			foreach(object ob in GetElementsArray(true))
			{
				if (!IsEmptyObject(ob))
				{
					return false;
				}
			}
			
			foreach(object ob in GetElementsArray(false))
			{
				if (!IsEmptyObject(ob))
				{
					return false;
				}
			}

			return true;
		}
	

		public int GetNumberElements()
		{
			// Both lists are always grown together, so the counts match; Max is taken in case a
			// subclass changes one list alone.
			return Math.Max(m_TheListTop.Count, m_TheListBottom.Count);
		}

		public ArrayList GetElementsArray(bool bIsFront)
		{
			if(bIsFront) 
				return m_TheListTop;
			
			return m_TheListBottom;
		}

		public bool IsValidIndex(int iIndex)
		{
			return iIndex < GetNumberElements() && iIndex >= 0;
		}
		

		private void AddOneEmptyElementToArrays()
		{
			m_TheListTop.Add(EmptyObject());
			m_TheListBottom.Add(EmptyObject());
		}
		
		
		/// <summary>
		/// Subclasses can override EmptyObject and IsEmptyObject together to use a placeholder
		/// other than null; the two must agree.
		/// </summary>
		protected virtual object EmptyObject()
		{
            return null;
		}
		
		protected virtual bool IsEmptyObject(object ob)
		{
			return ob == null;
		}

	}
}
