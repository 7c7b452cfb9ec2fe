using ColorBar;

namespace ColorBarEditor
{
	/// <summary>
	/// This represents a colorbar with all fields set, but no patches.  It is
	/// useful for constructing colorbars that need no refinement.
	/// </summary>
	public class ColorBarDefinitionNoPatches : ColorBarDefinition
	{
		/// <summary>
		/// This constructs a colorbar with no patches.  Everything else is 
		/// set to default.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public ColorBarDefinitionNoPatches( string name, double width, double height )
		{
			// Width and height are stored unchecked; only a null name is rejected.
			if (name == null)
				throw new System.ArgumentNullException(@"name");
			m_strName = name;
			m_dStandardWidth = width;
			m_dHeight = height;
		}
	}
}
