/*
 * Implements ICurrentSystemCalSpaceType by returning the public CurrentCalSpaceValue field, which
 * callers assign directly.
 */
namespace ATSIICore
{
	using AlraLio.ColorEnumerations;

	public class CurrentSystemCalSpaceTypeMock : ICurrentSystemCalSpaceType
	{
		public ECalSpaceType CurrentCalSpaceValue;

		public ECalSpaceType CurrentCalSpace
		{
			get
			{
				return CurrentCalSpaceValue;
			}
		}
	}
}
