/*
 * Holds three integer tint percentages for gray balance defaults, which the constructor sets
 * together.
 */
namespace ATSIICore.DefaultSettings
{
	public struct GrayBalanceTintValues
	{
		public int ITintPercentage1;
		public int ITintPercentage2;
		public int ITintPercentage3;

		public GrayBalanceTintValues(int iTintPercentage1, int iTintPercentage2, int iTintPercentage3) {
			ITintPercentage1 = iTintPercentage1;
			ITintPercentage2 = iTintPercentage2;
			ITintPercentage3 = iTintPercentage3;
		}
	}
}
