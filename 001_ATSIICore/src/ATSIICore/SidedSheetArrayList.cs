/*
 * Supplies SidedArrayList with a new Sheet built with true as its empty object, and tests an item
 * for emptiness by casting it to IIsEmptyObject.
 */
using System;

using AlraLio.Utility;


namespace ATSIICore
{
	/// <summary>
    /// Sided list of sheets.
	/// </summary>
	[Serializable]
	public class SidedSheetArrayList:SidedArrayList
	{
        protected override object EmptyObject()
        {
            return new Sheets.Sheet(true);
        }

        protected override bool IsEmptyObject(object ob)
        {
            return ((IIsEmptyObject)ob).IsEmpty();
        }
	}
}
