/*
 * Exposes a fixed, read-only color guide base slot number of 16.
 */
namespace CxFLoader
{
	public class Settings
	{
		private static int baseSlot = 16;

		public static int ColorGuideBaseSlotNumber
		{
			get { return baseSlot; }
		}
	}
}
