using NUnit.Framework;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestBtnBelreroClosedLoopSet
	{
		[Test]
		public void ShowsItsActiveImageOnceCreated()
		{
			using (BtnBelreroClosedLoopSet button = new BtnBelreroClosedLoopSet())
			{
				Assert.IsFalse(button.InActive);
			}
		}
	}
}
