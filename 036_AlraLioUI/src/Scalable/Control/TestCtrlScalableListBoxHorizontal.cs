using NUnit.Framework;
using AlraLio.UI.Enums;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestCtrlScalableListBoxHorizontal
	{
		[Test]
		public void HoldsTheItemsGivenToTheConstructor()
		{
			using (CtrlScalableListBoxHorizontal ctrl = new CtrlScalableListBoxHorizontal(new string[] { "Alpha", "Beta", "Gamma" }, EListBoxItemType.NORMAL))
			{
				Assert.AreEqual(3, ((ScalableListBox)ctrl.Controls["m_scalableListBoxHorizontal"]).Count);
			}
		}
	}
}
