using NUnit.Framework;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestBtnContinuousMeasurement
	{
		[Test]
		public void ShowsItsActiveImageOnceCreated()
		{
			using (BtnContinuousMeasurement button = new BtnContinuousMeasurement())
			{
				Assert.IsFalse(button.InActive);
			}
		}
	}
}
