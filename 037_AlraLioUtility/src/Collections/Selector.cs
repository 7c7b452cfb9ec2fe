using System;

namespace AlraLio.Utility.Collections
{
	/// <summary>
	/// Summary description for Selector.
	/// </summary>
	public class Selector
	{
		#region private members
		/// <summary>
		/// One flag per element, fixed in length at construction; index i is selected when the flag
		/// is true.
		/// </summary>
		protected bool[] m_ArrElement;
		#endregion
		#region accessors
		/// <summary>Thses are selected objects in value format(not references)</summary>
		public bool[] SelectionArray
		{
			get
			{
				// A copy is returned so callers cannot change the selection without going through
				// the mutators.
				return (bool[])this.m_ArrElement.Clone();
			}
		}
		#endregion
		#region constructor
		public Selector(int iNumOfElements)
		{
			// All elements start deselected, since a new bool array is all false.
			m_ArrElement = new Boolean[iNumOfElements];
		}
		#endregion
		#region mutators
		/// <summary>Sets the selection of the element at iIndex to selected.</summary>
		public virtual void Select(int iIndex)
		{
			this.ValidateIndex(iIndex);
			m_ArrElement[iIndex] = true;
		}

		/// <summary>Sets the selection of the element at iIndex to deselected.</summary>
		public virtual void Deselect(int iIndex)
		{
			this.ValidateIndex(iIndex);
			m_ArrElement[iIndex] = false;
		}

		/// <summary>Toggles the selection of the element at iIndex.</summary>
		public virtual void Toggle(int iIndex)
		{
			this.ValidateIndex(iIndex);
			m_ArrElement[iIndex] = !m_ArrElement[iIndex];
		}

		public void DeselectAll()
		{
			for(int i = 0; i < m_ArrElement.Length; i++)
			{
				m_ArrElement[i] = false;
			}
		}

		public void SelectAll()
		{
			for(int i = 0; i < m_ArrElement.Length; i++)
			{
				m_ArrElement[i] = true;
			}
		}
		#endregion
		#region ACCESSORS
		/// <summary>Checks whether the element at iIndex is selected.</summary>
		public virtual bool IsSelected(int iIndex)
		{
			this.ValidateIndex(iIndex);
			return m_ArrElement[iIndex];
		}
		/// <summary>Raises an ArgumentException if iIndex is not a valid index.</summary>
		public void ValidateIndex(int iIndex)
		{
			// Valid indexes are 0 to length - 1; a negative or too-large index throws
			// ArgumentException rather than IndexOutOfRangeException.
			if(iIndex < 0 || iIndex >= m_ArrElement.Length)
			{
				throw new ArgumentException("iIndex");
			}
		}

		/// <summary>Gets the number of selected elements.</summary>
		public int GetNumOfSelectedElements()
		{
			int iNumOfSelectedElements = 0;
			for(int i=0;i < m_ArrElement.Length; i++)
			{
				if(m_ArrElement[i])
				{
					iNumOfSelectedElements++;
				}
			}
			return iNumOfSelectedElements;
		}

		/// <summary>Checks whether all elements are selected.</summary>
		public bool AreAllElementsSelected()
		{
			// With zero elements this is true, since 0 selected equals a length of 0.
			return this.GetNumOfSelectedElements() == m_ArrElement.Length;
		}

		/// <summary>Returns the index of the first selected element, or -1.</summary>
		public int GetIndexOfFirstSelectedElement()
		{
			// Returns -1 both when nothing is selected and when there are no elements.
			for(int i =0; i < m_ArrElement.Length ; i++)
			{
				if(this.IsSelected(i))
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
	}
}
