/*
 * NUnit fixture that pins down ProfileTargetCalculator's layout arithmetic: patches per row, rows
 * per page, and how the last row and last page are filled. SetUp builds a fresh calculator before
 * each test. Tests call Initialize several times on the same instance and expect each call to
 * replace the earlier settings. The expected values follow from whole-unit division, with partial
 * rows and partial pages rounded up.
 */
using NUnit.Framework;

namespace ATSIICore.Profiling.Test
{
    [TestFixture]
    public class TestProfileTargetCalculator
    {
        private ProfileTargetCalculator target;

        [SetUp]
        public void Setup()
        {
            target = new ProfileTargetCalculator();
        }


        [TearDown]
        public void Teardown()
        {
        }


        [Test]
        public void test_PatchWidth()
        {
            // For the fixed apertures the fourth argument is 0 and the width comes from the
            // ProfileTargetPatch defaults. Custom takes the width from that argument, as the 88
            // case shows.
            target.Initialize(0, eApertureType.Small, 0, 0, 0, 0);
            Assert.AreEqual(ProfileTargetPatch.DefaultPatchWidthSmall, target.PatchWidth);

            target.Initialize(0, eApertureType.Medium, 0, 0, 0, 0);
            Assert.AreEqual(ProfileTargetPatch.DefaultPatchWidthMedium, target.PatchWidth);

            target.Initialize(0, eApertureType.DP, 0, 0, 0, 0);
            Assert.AreEqual(ProfileTargetPatch.DefaultPatchWidthDP, target.PatchWidth);

            target.Initialize(0, eApertureType.Custom, 0, 88, 0, 0);
            Assert.AreEqual(88, target.PatchWidth);
        }

        [Test]
        public void test_NumberOfPatchesPerRow()
        {
            target.Initialize(0, eApertureType.Custom, 1000, 15, 0, 0);
            // 1000 / 15 = 66.7, and only whole patches count, so 66.
            Assert.AreEqual(66, target.NumberOfPatchesPerRow);
        }

        [Test]
        public void test_PageCount()
        {
            // 1000 / 5 = 200 patches per row, 4000 / 200 = 20 rows, and 40 / 8 = 5 rows per page,
            // so 4 pages. 3999 patches still need 20 rows, while 4001 need a 21st row and so a
            // fifth page.
            target.Initialize(4000, eApertureType.Custom, 1000, 5, 8, 40);
            Assert.AreEqual(4, target.PageCount);

            target.Initialize(3999, eApertureType.Custom, 1000, 5, 8, 40);
            Assert.AreEqual(4, target.PageCount);

            target.Initialize(4001, eApertureType.Custom, 1000, 5, 8, 40);
            Assert.AreEqual(5, target.PageCount);

            // 10 rows of height 8 on pages 30 high: only 3 whole rows fit a page, so 4 pages.
            target.Initialize(10, eApertureType.Custom, 5, 5, 8, 30);
            Assert.AreEqual(4, target.PageCount);
        }

        [Test]
        public void test_RowCount()
        {
            target.Initialize(4000, eApertureType.Custom, 1000, 5, 8, 40);
            Assert.AreEqual(20, target.RowCount);
        }

        [Test]
        public void test_RowsOnPage()
        {
            // 25 / 5 = 5 patches per row, so 34 patches need 7 rows, and 24 / 8 = 3 rows per page
            // gives 3 + 3 + 1. The later cases give 2 rows on one page, and 20 rows split as 8 + 8
            // + 4.
            target.Initialize(34, eApertureType.Custom, 25, 5, 8, 24);
            Assert.AreEqual(3, target.PageCount);
            Assert.AreEqual(7, target.RowCount);
            Assert.AreEqual(3, target.RowsOnPage(0));
            Assert.AreEqual(3, target.RowsOnPage(1));
            Assert.AreEqual(1, target.RowsOnPage(2));

            target.Initialize(40, eApertureType.Custom, 100, 5, 5, 80);
            Assert.AreEqual(1, target.PageCount);
            Assert.AreEqual(2, target.RowCount);
            Assert.AreEqual(2, target.RowsOnPage(0));

            target.Initialize(200, eApertureType.Custom, 100, 10, 10, 80);
            Assert.AreEqual(3, target.PageCount);
            Assert.AreEqual(20, target.RowCount);
            Assert.AreEqual(8, target.RowsOnPage(0));
            Assert.AreEqual(8, target.RowsOnPage(1));
            Assert.AreEqual(4, target.RowsOnPage(2));
        }

        [Test]
        public void test_PatchCountOnPage()
        {
            target.Initialize(34, eApertureType.Custom, 25, 5, 8, 24);
            // Full pages hold 3 rows of 5, or 15 patches. The third page holds what remains: 34 -
            // 30 = 4, or 35 - 30 = 5.
            Assert.AreEqual(15, target.PatchCountOnPage(0));
            Assert.AreEqual(15, target.PatchCountOnPage(1));
            Assert.AreEqual(4, target.PatchCountOnPage(2));

            target.Initialize(35, eApertureType.Custom, 25, 5, 8, 24);
            Assert.AreEqual(15, target.PatchCountOnPage(0));
            Assert.AreEqual(15, target.PatchCountOnPage(1));
            Assert.AreEqual(5, target.PatchCountOnPage(2));
        }

        [Test]
        public void test_PatchCountOnRow()
        {
            target.Initialize(39, eApertureType.Custom, 25, 5, 8, 24);
            // The arguments are the page, then the row within that page. With 39 patches, page 2
            // row 0 is the seventh row overall and is full, while row 1 is the eighth and holds 39
            // - 35 = 4.
            Assert.AreEqual(5, target.PatchCountOnRow(0, 0));
            Assert.AreEqual(5, target.PatchCountOnRow(0, 2));
            Assert.AreEqual(5, target.PatchCountOnRow(1, 2));
            Assert.AreEqual(5, target.PatchCountOnRow(2, 0));
            Assert.AreEqual(5, target.PatchCountOnRow(2, 0));
            Assert.AreEqual(4, target.PatchCountOnRow(2, 1));

            target.Initialize(35, eApertureType.Custom, 25, 5, 8, 24);
            Assert.AreEqual(5, target.PatchCountOnRow(0, 0));
            Assert.AreEqual(5, target.PatchCountOnRow(0, 2));
            Assert.AreEqual(5, target.PatchCountOnRow(1, 2));
            Assert.AreEqual(5, target.PatchCountOnRow(2, 0));
            Assert.AreEqual(5, target.PatchCountOnRow(2, 0));
        }
    }
}
