namespace ColorBar
{
	using ATSIICore.Measurement;

	/// <summary>
	/// Provides colorbar definitions.
	/// </summary>
	public class ColorBarDefinitionFactory
	{
		/// <summary>
		/// Virtual method so that only it can be overriden for testing purposes.
		/// </summary>
		public virtual ColorBarDefinition CreateColorBarDefinition(string strName, 
			EColorbarType cbType, string strComments, 
			double dHeight, double dStandardWidth, 
			ColorBarSegment cbSegment)
		{
			// Always built with TestableApplicationOptions; tests override this virtual method to
			// substitute their own definitions.
			return new ColorBarDefinition(strName, cbType, strComments, dHeight, dStandardWidth, cbSegment, new ATSIICore.TestableApplicationOptions());
		}
	}
}
