namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>Determines whether a result has an error, or gets the error from the result.</summary>
	public interface IErrorChecker
	{
		/// <summary>
		/// Check HasError before calling GetError.
		/// </summary>
		bool HasError( SimpleResult result);
		SimpleResultError GetError( SimpleResult result);
	};
}
