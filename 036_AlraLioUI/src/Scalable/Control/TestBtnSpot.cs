using NUnit.Framework;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestBtnSpot
	{
		[Test]
		public void ShowsItsActiveImageOnceCreated()
		{
			using (BtnSpot button = new BtnSpot())
			{
				Assert.IsFalse(button.InActive);
			}
		}
	}
}
