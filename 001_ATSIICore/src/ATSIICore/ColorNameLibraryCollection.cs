using System;
using System.Collections;

namespace ATSIICore
{
	/// <summary>
	/// This class holds a collection of ColorNameLibraryItems. The Names:Library pairs can then be outputted in different lists.
	/// </summary>
	public class ColorNameLibraryCollection
	{
		#region Attributes

		/// <summary>
		/// Holds only ColorNameLibraryItem objects. The private indexer casts every element, so
		/// nothing else may be added.
		/// </summary>
		private ArrayList m_alColors;
		#endregion Attributes

		#region Constructor
		/// <summary>
		/// Constructs a new <c>ColorNameLibraryCollection</c> object.
		/// </summary>
		public ColorNameLibraryCollection()
		{
			m_alColors = new ArrayList();
		}
		#endregion Constructor
		#region Accessors
		/// <summary>
		/// Gets the number of items in this collection.
		/// </summary>
		public int Count
		{
			get{return m_alColors.Count;}
		}
		#endregion Accessors
		#region Methods

		/// <summary>
		/// This method will add the list of name:library pairs to this existing collection.
		/// </summary>
		/// <param name="strNames">String array containing names.</param>
		/// <param name="strLibs">String array containing corresponding library names.</param>
		public void AddLists(string[] strNames, string[] strLibs)
		{
			// The lengths are checked before anything is added, so mismatched arrays leave the
			// collection unchanged. Null arrays fail on Length.
			if(strNames.Length != strLibs.Length)	
			{
				throw new System.ArgumentException("Name and Library lists must be the same size");
			}

			// Pairs are matched by position. Duplicates are appended, never merged.
			for(int a = 0; a < strNames.Length; a++)	Add(strNames[a], strLibs[a]);
		}
		/// <summary>
		/// This method will add this name:library pair to this existing collection.
		/// </summary>
		/// <param name="strName">The color name.</param>
		/// <param name="strLib">The color library name.</param>
		public void Add(string strName, string strLib)
		{
			// Null names or libraries are accepted here, and ContainsNulls reports them later.
			m_alColors.Add(new ColorNameLibraryItem(strName, strLib));
		}
		/// <summary>
		/// Gets the name at the specified index.
		/// </summary>
		/// <param name="iIndex">The index of the name.</param>
		/// <returns>A string representing the name.</returns>
		public string GetName(int iIndex)
		{
			return this[iIndex].GetName();
		}
		/// <summary>
		/// Gets an array containing this collection's color names.
		/// </summary>
		/// <returns>An array of color names.</returns>
		public string[] GetNames()
		{
			string[] s = new string[this.Count];
			// The result is in insertion order, so index a matches index a of GetLibraryNames.
			for(int a = 0; a < s.Length; a++)	s[a] = this[a].GetName();

            return s;
		}
		/// <summary>
		/// Gets an array containing the libraries that this collection's colors belong to.
		/// </summary>
		/// <returns>An array of library names.</returns>
		public string[] GetLibraryNames()
		{
			string[] s = new string[this.Count];
			for(int a = 0; a < s.Length; a++)	s[a] = this[a].GetLib();

			return s;
		}
		/// <summary>
		/// Gets the library for the specified index.
		/// </summary>
		/// <param name="iIndex">The index of the library.</param>
		/// <returns>A string representing the library name.</returns>
		public string GetLibraryName(int iIndex)
		{
			return this[iIndex].GetLib();
		}
		/// <summary>
		/// Returns a boolean determining if any of the items in this collection contains a null.
		/// </summary>
		/// <returns>A boolean.</returns>
		public bool ContainsNulls()
		{
			// Returns true at the first item with a null. An empty collection returns false.
			foreach(ColorNameLibraryItem cnli in m_alColors)
			{
				if(cnli.ContainsNull())	return true;
			}
			return false;
		}
		#endregion Methods

		#region Private

		/// <summary>
		/// Gets the item at the specified index.
		/// </summary>
		private ColorNameLibraryItem this[int iIndex]
		{
			// An out-of-range index throws from ArrayList.
			get{return (ColorNameLibraryItem)m_alColors[iIndex];}
		}

		/// <summary>
		/// Holds a name:library pair.
		/// </summary>
		private class ColorNameLibraryItem
		{
			#region Attributes

			private string m_strName, m_strLib;
			#endregion Attributes
			#region Constructors
			/// <summary>
			/// Constructs a new <c>ColorNameLibraryItem</c> object.
			/// </summary>
			/// <param name="strName">The color name.</param>
			/// <param name="strLib">The color library name.</param>
			public ColorNameLibraryItem(string strName, string strLib)
			{
				m_strName = strName;
				m_strLib = strLib;
			}
			#endregion Constructors
			#region Methods
			/// <summary>
			/// Gets the name for this item.
			/// </summary>
			/// <returns>A string representing the name.</returns>
			public string GetName()
			{
				return m_strName;
			}
			/// <summary>
			/// Gets the library for this item.
			/// </summary>
			/// <returns>A string representing the libary name.</returns>
			public string GetLib()
			{
				return m_strLib;
			}
			/// <summary>
			/// Returns a boolean determining if the name or library for this item is null.
			/// </summary>
			/// <returns>A boolean.</returns>
			public bool ContainsNull()
			{
				return ((this.GetName() == null) || (this.GetLib() == null));
			}
			#endregion Methods
		}
		#endregion Private
	}
}
