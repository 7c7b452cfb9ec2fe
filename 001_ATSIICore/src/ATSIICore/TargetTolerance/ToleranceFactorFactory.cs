/*
 * Wraps the given double in a new ToleranceFactor on every call.
 */
namespace ATSIICore.TargetTolerance
{
	public class ToleranceFactorFactory : IToleranceFactorFactory
	{
		public ToleranceFactor CreateToleranceFactor(double factor)
		{
			return new ToleranceFactor(factor);
		}
	}
}
