/*
 * Orders BtnInkWell controls by ascending InkWellNumber for sorts that take a non-generic
 * IComparer, and rejects any argument of another type.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using AlraLio.Localization;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for ComparerBtnInkWell.
	/// </summary>
	public class ComparerBtnInkWell : System.Collections.IComparer
	{
		public int Compare(Object x, Object y)
		{

			// A null argument also fails this type test, so null throws here too.
			if(!(x is AlraLio.UI.Scalable.Control.BtnInkWell))
				throw new
					ArgumentException("First Argument is not an BtnInkWell.");

			if(!(y is AlraLio.UI.Scalable.Control.BtnInkWell))
				throw new
					ArgumentException("Second Argument is not an BtnInkWell.");

			AlraLio.UI.Scalable.Control.BtnInkWell k = (AlraLio.UI.Scalable.Control.BtnInkWell)x;
			AlraLio.UI.Scalable.Control.BtnInkWell j = (AlraLio.UI.Scalable.Control.BtnInkWell)y;

			// For example, numbers 3 and 5 give -1, so the 3 sorts first; equal numbers give 0.
			if(k.InkWellNumber > j.InkWellNumber)
			{
				return 1;
			}
			else if(k.InkWellNumber < j.InkWellNumber)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		#region Constructors
		public ComparerBtnInkWell()
		{
		}
		#endregion
	}
}
