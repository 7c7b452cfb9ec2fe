namespace ATSIICore.Standards.G7
{
	/// <summary>
	/// Defines the constants to be used for G7 analysis.
	/// </summary>
	internal class G7Constants
	{
		// From G7.pdf - subject to change 
		public const double G7_HIGHLIGHT_RANGE_CMY_TARGET = 0.54;

		// From G7.pdf - subject to change 
		public const double G7_SHADOW_CONTRAST_CMY_TARGET = 0.9;

		// From G7.pdf - subject to change 
		public const double G7_HIGHLIGHT_CONTRAST_CMY_TARGET = 0.25;

		// From G7.pdf - subject to change 
		public const double G7_HIGHLIGHT_RANGE_NPD_K_TARGET = 0.5;

		// From G7.pdf - subject to change 
		public const double G7_SHADOW_CONTRAST_NPD_K_TARGET = 0.9;

		// From G7.pdf - subject to change 
		public const double G7_HIGHLIGHT_CONTRAST_NPD_K_TARGET = 0.22;

		/// <summary>
		/// At least four solid G7 targets are required.
		/// </summary>
		public static readonly int MINIMUM_NUMBER_SOLID_G7_TARGETS = 4;

		/// <summary>
		/// Each of these three arrays has three values for the same three entries, so they must be
		/// kept the same length and in the same order.
		/// </summary>
		public static readonly int[] REQUIRED_HIGHLIGHT_RANGE_PERCENTAGES = { 50, 40, 40 };

		public static readonly int[] REQUIRED_SHADOW_CONTRAST_PERCENTAGES = { 75, 66, 66 };

		public static readonly int[] REQUIRED_HIGHLIGHT_CONTRAST_PERCENTAGES = { 25, 19, 19 };
	}
}
