using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ColorBar.UI;
using NUnit.Framework;

namespace ColorBar
{
	[TestFixture]
	public class TestColorBarDefinition
	{
		[Test]
		public void TestEqualCopyWithOtherCommentsIsFoundInHashSet()
		{
			ColorBarDefinition bar = new ColorBarDefinition("Bar", EColorbarType.NormalBar, "Comments", 5.0, 5.0, new ColorBarSegment(), new ApplicationOptionsMock());
			ColorBarDefinition copy = (ColorBarDefinition)bar.Clone();
			copy.Comments = "Other comments";
			copy.ColorBarID = 7;
			HashSet<ColorBarDefinition> bars = new HashSet<ColorBarDefinition>();
			bars.Add(bar);

			Assert.IsTrue(copy.Equals(bar));
			Assert.IsTrue(bars.Contains(copy));
		}

		[Test]
		public void TestSelectionOutlineStartsAtSelectedPatchWhenBarStartsAboveZero()
		{
			ColorBarSegment segment = new ColorBarSegment();
			for (int i = 0; i < 20; i++)
			{
				segment.Add(Patch.CreatePaper(5.0, 5.0, true, i));
			}
			WhitePatchSelectionView view = new WhitePatchSelectionView();
			view.Size = new Size(200, 40);
			// Patches 10..19 fill 200 px at 4 px/mm, so patches 12..15 lie from x = 40 to 120.
			view.LoadColorBar(segment, null, 10, 19);
			view.DoSelect(12, 15);

			using (Bitmap bitmap = new Bitmap(200, 40))
			{
				view.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 40));
				Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(40, 20).ToArgb());
				Assert.AreEqual(Color.Black.ToArgb(), bitmap.GetPixel(120, 20).ToArgb());
			}
		}

		private class WhitePatchSelectionView : ColorBarViewSelection
		{
			protected override void DrawPatch(PaintEventArgs e, int iWidth, int iXPos, Patch patch)
			{
				e.Graphics.FillRectangle(Brushes.White, iXPos, 0, iWidth, this.Size.Height);
			}
		}
	}
}
