using System.IO;
using NUnit.Framework;

namespace AlraLio.Utility.PDF
{
    [TestFixture]
    public class TestXRefReader
    {
        private XRefReader target;
        [SetUp]
        public void SetUp ()
        {
            target = new XRefReader ();
        }

        [Test]
        public void test_FindUniqueNonFreeOffsets()
        {
            using (var fs = new FileStream (@".\TestData\5_color_dp.pdf", FileMode.Open, FileAccess.Read))
            {
                // Offsets are expected in the order the reader finds them, not sorted, so the last
                // entry (496) is smaller than the first.
                var uniqueNonFreeOffsets = this.target.FindUniqueNonFreeOffsets (fs);
                // Thirteen distinct in-use offsets are expected for this fixture; a change to the
                // sample file changes every value below.
                Assert.AreEqual (13, uniqueNonFreeOffsets.Count);
                Assert.AreEqual (57143, uniqueNonFreeOffsets [0]);
                Assert.AreEqual (57194, uniqueNonFreeOffsets [1]);
                Assert.AreEqual (69209, uniqueNonFreeOffsets [2]);
                Assert.AreEqual (16, uniqueNonFreeOffsets [3]);
                Assert.AreEqual (640, uniqueNonFreeOffsets [4]);
                Assert.AreEqual (700, uniqueNonFreeOffsets [5]);
                Assert.AreEqual (1162, uniqueNonFreeOffsets [6]);
                Assert.AreEqual (1614, uniqueNonFreeOffsets [7]);
                Assert.AreEqual (1784, uniqueNonFreeOffsets [8]);
                Assert.AreEqual (9141, uniqueNonFreeOffsets [9]);
                Assert.AreEqual (56763, uniqueNonFreeOffsets [10]);
                Assert.AreEqual (57030, uniqueNonFreeOffsets [11]);
                Assert.AreEqual (496, uniqueNonFreeOffsets [12]);
            }
        }
    }
}
