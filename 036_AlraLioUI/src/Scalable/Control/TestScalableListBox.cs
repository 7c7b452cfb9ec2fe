using NUnit.Framework;
using AlraLio.UI.Enums;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestScalableListBox
	{
		private ScalableListBox m_listBox;

		[SetUp]
		public void SetUp()
		{
			m_listBox = new ScalableListBox();
			m_listBox.VisibleItems = 3;
			m_listBox.AddListBoxItems(new string[] { "Alpha", "Beta", "Gamma", "Delta", "Epsilon" }, EListBoxItemType.NORMAL);
		}

		[Test]
		public void PagesThroughTheItems()
		{
			Assert.IsFalse(m_listBox.IsPageUpEnabled());
			Assert.IsTrue(m_listBox.IsPageDnEnabled());
			m_listBox.PageDown();
			Assert.IsTrue(m_listBox.IsPageUpEnabled());
			Assert.IsFalse(m_listBox.IsPageDnEnabled());
		}

		[Test]
		public void SelectsOneItemAtATime()
		{
			Assert.AreEqual(-1, m_listBox.GetSelectedIndex());
			Assert.IsTrue(m_listBox.SelectListBoxObject("Delta"));
			m_listBox.SelectListBoxIndex(1);
			Assert.AreEqual(1, m_listBox.GetSelectedIndex());
			Assert.AreEqual("Beta", m_listBox.GetSelectedItem());
			Assert.IsFalse(m_listBox.SelectListBoxObject("Omega"));
			m_listBox.RemoveSelectedItem();
			Assert.AreEqual(4, m_listBox.Count);
			Assert.IsNull(m_listBox.GetSelectedItem());
		}

		[Test]
		public void FindsItemsByTheirBeginningOrAnyPart()
		{
			Assert.IsTrue(m_listBox.SearchAndDisplayBasedOn("eps", true, true, true));
			Assert.AreEqual("Epsilon", m_listBox.GetSelectedItem());
			Assert.IsFalse(m_listBox.SearchAndDisplayBasedOn("eps", true, false, true));
			Assert.IsTrue(m_listBox.SearchAndDisplayBasedOnPartialFind("mm", true, true, true));
			Assert.AreEqual("Gamma", m_listBox.GetSelectedItem());
		}

		[Test]
		public void PutsTheDefaultButtonBetweenTitleAndList()
		{
			using (CtrlScalableListBoxWithDefaultButton ctrl = new CtrlScalableListBoxWithDefaultButton())
			{
				System.Windows.Forms.Control button = ctrl.Controls["m_btnDefault"];
				Assert.GreaterOrEqual(button.Top, ctrl.Controls["m_lblTitle"].Bottom);
				Assert.LessOrEqual(button.Bottom, ctrl.Controls["m_ListBox"].Top);
			}
		}

		[Test]
		public void HorizontalListHoldsTheItemsGivenToItsConstructor()
		{
			using (CtrlScalableListBoxHorizontal ctrl = new CtrlScalableListBoxHorizontal(new string[] { "Alpha", "Beta", "Gamma" }, EListBoxItemType.NORMAL))
			{
				Assert.AreEqual(3, ((ScalableListBox)ctrl.Controls["m_scalableListBoxHorizontal"]).Count);
			}
		}
	}
}
