using System.Collections;
using System.Drawing;
using NUnit.Framework;
using AlraLio.UI.SeriesHolder.Data;
using AlraLio.UI.SeriesHolder.UI;

namespace AlraLio.UI.SeriesHolder
{
	[TestFixture]
	public class TestSeriesHolderBusinessLogic
	{
		private class WeightedList : IWeightedObjectArrayList
		{
			private readonly ArrayList m_al = new ArrayList();
			public WeightedList(params double[] weights)
			{
				foreach (double d in weights)
				{
					m_al.Add(new WeightedObject(d));
				}
			}
			public ArrayList GetArrayList()
			{
				return m_al;
			}
		}

		[Test]
		public void SharesTheWidthByWeight()
		{
			SeriesHolderBusinessLogic logic = new SeriesHolderBusinessLogic(new WeightedList(1, 2, 1, 4), 400, 0, 3);
			Assert.AreEqual(0, logic.GetStartFrom(0, 0));
			Assert.AreEqual(50, logic.GetStartFrom(1, 0));
			Assert.AreEqual(150, logic.GetStartFrom(2, 0));
			Assert.AreEqual(200, logic.GetStartFrom(3, 0));
			Assert.AreEqual(0, logic.GetIndexAtPositionFrom(49, 0));
			Assert.AreEqual(1, logic.GetIndexAtPositionFrom(100, 0));
			Assert.AreEqual(3, logic.GetIndexAtPositionFrom(399, 0));
		}

		[Test]
		public void TickMarksKeepWithinTheMaximum()
		{
			Assert.AreEqual(1, new TickMarkLogic(8, 10, 5).GetTickMarkInterval());
			Assert.AreEqual(10, new TickMarkLogic(72, 10, 5).GetTickMarkInterval());
		}

		[Test]
		public void ControlShowsARangePastTheListAndThenALongerRange()
		{
			SeriesHolderUserControl control = new SeriesHolderUserControl();
			control.InitializeMembers(new WeightedList(1, 1, 1, 1, 1, 1, 1), new PainterColor(Color.Red), new SeriesSelectorPainterNone(),
				new TickPainterNone(), new SelectorBusinessLogic(7), 5, 9);
			control.ShowSelection(0, 6);
			// Seven element panels and the selector panel.
			Assert.AreEqual(8, control.Controls.Count);
		}
	}
}
