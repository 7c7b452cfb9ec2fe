using System;
using System.Collections;
using AlraLio.Utility;
using ATSIICore;
using AlraLio.ColorEnumerations;

namespace ColorBar
{	
	/// <summary>
	/// Base for colour bar template stores; implementations read from the database or an XML file.
	/// </summary>
	public abstract class ColorBarDataSource
	{	
		public ColorBarDataSource()
		{
		}

		/// <summary>
		/// Loads a colorbar definition of the specified name from the appropriate colorbar templates. 
		/// </summary>
		/// <param name="name">The name of the colorbar template to load.</param>
		/// <returns>The loaded ColorBarDefinition</returns>
		public abstract ColorBarDefinition LoadColorBarDefinition(String name);

		/// <summary>
		/// Loads a colorbar definition of the specified name and tier from the appropriate colorbar tables. 
		/// </summary>
		/// <remarks>
		/// Overload used by the PressToolColorBarTemplatesWizardView, for loading a specific colorbar, knowing that
		/// it is either front or back.
		/// The data store that inherits this ColorBarDataSource must implement a method that takes the given
		/// colorbar name and colorbar type (front or back), and queries that particular database table.
		/// </remarks>
		/// <param name="name">The name of the colorbar template to load.</param>
		/// <param name="eTier">The column of the colorbar template to load.</param>
		/// <param name="bIsFront">Flag indicating whether the colorbar is the front or back is to be loaded.</param>
		/// <returns>The loaded ColorBarDefinition</returns>
		public abstract ColorBarDefinition LoadColorBarDefinition(String name, EColorBarTier eTier, bool bIsFront);

		/// <summary>
		/// Callers should check CanRemoveColorBarDefinition first; the XML implementation only
		/// returns whether the name exists.
		/// </summary>
		public abstract void RemoveColorBarDefinition(String name);

		public abstract bool CanRemoveColorBarDefinition(String strName);

		/// <summary>
		/// For renaming a colorbar in the DB colorbar datasource.
		/// Does not make sense for the other implementations of ColorBarDataSource, but is included because
		/// it does make sense for sql.
		/// </summary>
		public abstract int RenameColorBarDefinition(String strCurrentColorBarName, String strNewColorBarName);

		public abstract ArrayList ListColorBarNames();

		/// <summary>
		/// The XML implementation always returns -1.
		/// </summary>
		public abstract int StoreColorBarDefinition(ColorBarDefinition cbd);
	}
}
