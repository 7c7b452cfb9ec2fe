/*
 * Defines the storage contract for a colour library that subclasses back with a concrete store. It
 * covers colour groups, ink definitions, inks and target colours. Most operations are abstract.
 * The one shared behaviour is UpdateInk, which is built from the subclass's own DeleteColor and
 * AddColor.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using ATSIICore.Inks;
using ATSIICore.Targets;

namespace ATSIICore.ColorLibrary
{
	public abstract class ColorDataSource : ITargetColorLoader
	{
        protected ColorDataSource()
        {
            
        }
		#region Public		
		/// <summary>
		/// Loads the ink definition.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public abstract InkDefinition LoadInkDefinition(System.String name);

		public abstract ArrayList ListColorGroupNames();

		/// <summary>
		/// Stores the ink definition.
		/// </summary>
		/// <param name="inkDefn">The ink defn.</param>
		/// <returns></returns>
		public abstract int StoreInkDefinition(InkDefinition inkDefn);

		public abstract int AddColorGroup(string strColorGroupName);

		public abstract void DeleteColorGroup(System.String strColorGroupName);		

		public abstract bool CanDeleteColorGroup(System.String strColorGroupName);

		public abstract ArrayList ListInkNames(System.String strColorGroupName);

		public abstract ArrayList ListTargetColorNames(string strColorGroupName, ColorBar.EPatchType ePatchType);

		public abstract Ink LoadInk(string strColorGroupName, string strColorName);
		
		public abstract TargetColor LoadTargetColor(System.String strColorName, System.String strColorGroupName);

		public abstract bool HasTargetColor(System.String strColorName, System.String strColorGroupName);
		
		public abstract int RenameColorGroup(System.String strCurrentName, System.String strNewName);

		public abstract int RenameTargetColor(string strColorGroupName, string strColorName, string strNewColorName);

		public abstract int AddColor(System.String strGroupName, Ink ink);

		/// <summary>
		/// Replaces an ink by deleting the entry under its old name and then adding the new ink.
		/// This lets a rename and a content change share one path. Nothing here undoes the delete
		/// if AddColor throws, and subclasses can override this virtual method to do the swap
		/// differently.
		/// </summary>
		public virtual void UpdateInk(System.String strColorGroupName, Ink ink, System.String strInkOldName)
		{
			DeleteColor( strColorGroupName, strInkOldName );
			AddColor( strColorGroupName, ink );
		}
		
		public abstract void DeleteColor(string strColorGroupName, string strColorName);

		public abstract bool CanDeleteColor(System.String strColorGroupName, System.String strColorName);
		#endregion
	}
}
