namespace ATSIICore.Profiling
{
	/// <summary>
	/// Stored codes of a profiling target's colour space: the number of colorants (1 is RGB, 2 is
	/// CMYK).
	/// </summary>
	public enum ProfilingColorSpaceHelper
	{
		Colorspace1 = 1,
		Colorspace2 = 2,
		Colorspace5 = 5,
		Colorspace6 = 6,
		Colorspace7 = 7,
		Colorspace8 = 8
	}

	/// <summary>
	/// Stored codes of a profiling target type, equal to the mgOutputTargetType values.
	/// </summary>
	public enum ProfilingTargetTypeHelper
	{
		TargetType2 = 2,
		TargetType3 = 3,
		TargetType4 = 4,
		TargetType5 = 5
	}

	/// <summary>
	/// Stored codes of a profiling target subtype, kept in a byte: NA, the -1 of
	/// mgePssNone, is 255.
	/// </summary>
	public enum ProfilingTargetSubtypeHelper : byte
	{
		NA = 255,
		TriSpot1 = 1,
		TriSpot2 = 2,
		TriSpot3 = 3,
		TriSpot4 = 4,
		TriSpot5 = 5,
		TriSpot6 = 6,
		TriSpot7 = 7
	}

	/// <summary>
	/// Stored codes of whether a profiling target's patches are scrambled.
	/// </summary>
	public enum ProfilingTargetScrambledHelper
	{
		ScrambledFalse = 0,
		ScrambledTrue = 1
	}
}
