using System.Collections.Generic;
using ATSIICore;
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
	}
}
