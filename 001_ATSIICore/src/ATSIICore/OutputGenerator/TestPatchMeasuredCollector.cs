/*
 * Tests PatchMeasuredCollector. Patches are added with a segment index and an EPatchManagedStatus,
 * and come back grouped by status as one MeasuredColorBarSegment per index, in the order they were
 * added. HasPatch answers by patch number, and Clear empties the segments without removing them.
 * SetupImpl gives each test eight fresh PatchMeasured mocks and a new collector. test_AddPatch
 * expects each mock's PatchNumber to be read and runs its checks inside ReplayAndVerify.
 * test_Clear never replays the mocks and asserts only the emptied state.
 */
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSIICore.OutputGenerator
{
    [TestFixture]
    public class TestPatchMeasuredCollector : MockTestClass
    {
        private PatchMeasuredCollector _target;
        private PatchMeasured _measuredPatch1;
        private PatchMeasured _measuredPatch2;
        private PatchMeasured _measuredPatch3;
        private PatchMeasured _measuredPatch4;
        private PatchMeasured _measuredPatch5;
        private PatchMeasured _measuredPatch6;
        private PatchMeasured _measuredPatch7;
        private PatchMeasured _measuredPatch8;

        protected override void SetupImpl()
        {
            _measuredPatch1 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch2 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch3 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch4 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch5 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch6 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch7 = Mocks.CreateMock<PatchMeasured>();
            _measuredPatch8 = Mocks.CreateMock<PatchMeasured>();

            _target = new PatchMeasuredCollector();
        }

        private void ExpectAddPatches()
        {
            // Each patch number equals its mock's suffix, which the HasPatch checks for 1 to 8
            // rely on.
            Expect.Call(_measuredPatch1.PatchNumber).Return(1);
            Expect.Call(_measuredPatch2.PatchNumber).Return(2);
            Expect.Call(_measuredPatch3.PatchNumber).Return(3);
            Expect.Call(_measuredPatch7.PatchNumber).Return(7);
            Expect.Call(_measuredPatch4.PatchNumber).Return(4);
            Expect.Call(_measuredPatch5.PatchNumber).Return(5);
            Expect.Call(_measuredPatch6.PatchNumber).Return(6);
            Expect.Call(_measuredPatch8.PatchNumber).Return(8);
        }

        [Test]
        public void test_AddPatch()
        {
            ExpectAddPatches();

            ReplayAndVerify(
                delegate
                    {
                        // Runs before any AddPatch, showing that a new collector reports no patch
                        // numbers.
                        AssertNoPatchNumbersCollected();
                        SetupAddPatches();

                        // Check Enabled patches
                        MeasuredColorBarSegment[] enabledPatches = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.Enabled);
                        Assert.AreEqual(2, enabledPatches.Length);
                        Assert.AreEqual(2, enabledPatches[0].Count);
                        Assert.AreEqual(0, enabledPatches[1].Count);
                        // AreSame checks identity and order: patch 1 comes before patch 4 as
                        // added, and the ManagedOut and Disabled adds between them do not disturb
                        // the Enabled order.
                        Assert.AreSame(_measuredPatch1, enabledPatches[0][0]);
                        Assert.AreSame(_measuredPatch4, enabledPatches[0][1]);

                        // Check ManagedOut patches
                        MeasuredColorBarSegment[] managedOutPatches = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.ManagedOut);
                        Assert.AreEqual(2, managedOutPatches.Length);
                        Assert.AreEqual(2, managedOutPatches[0].Count);
                        Assert.AreEqual(2, managedOutPatches[1].Count);
                        Assert.AreSame(_measuredPatch2, managedOutPatches[0][0]);
                        Assert.AreSame(_measuredPatch3, managedOutPatches[0][1]);
                        Assert.AreSame(_measuredPatch5, managedOutPatches[1][0]);
                        Assert.AreSame(_measuredPatch6, managedOutPatches[1][1]);

                        // Check Disabled patches
                        MeasuredColorBarSegment[] disabledPatchesOut = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.Disabled);
                        Assert.AreEqual(2, disabledPatchesOut.Length);
                        Assert.AreEqual(1, disabledPatchesOut[0].Count);
                        Assert.AreEqual(1, disabledPatchesOut[1].Count);
                        Assert.AreSame(_measuredPatch7, disabledPatchesOut[0][0]);
                        Assert.AreSame(_measuredPatch8, disabledPatchesOut[1][0]);

                        // 0 and 9 lie just outside the added numbers 1 to 8, so HasPatch must
                        // report only numbers that were actually added.
                        Assert.IsFalse(_target.HasPatch(0));
                        Assert.IsTrue(_target.HasPatch(1));
                        Assert.IsTrue(_target.HasPatch(2));
                        Assert.IsTrue(_target.HasPatch(3));
                        Assert.IsTrue(_target.HasPatch(4));
                        Assert.IsTrue(_target.HasPatch(5));
                        Assert.IsTrue(_target.HasPatch(6));
                        Assert.IsTrue(_target.HasPatch(7));
                        Assert.IsTrue(_target.HasPatch(8));
                        Assert.IsFalse(_target.HasPatch(9));
                    });
        }

        /// <summary>
        /// Segment 0 receives patches 1, 2, 3, 7 and 4, and segment 1 receives 5, 6 and 8. Statuses
        /// are mixed within each segment, so grouping is tested by both index and status.
        /// </summary>
        private void SetupAddPatches()
        {
            _target.AddPatch(_measuredPatch1, 0, EPatchManagedStatus.Enabled);
            _target.AddPatch(_measuredPatch2, 0, EPatchManagedStatus.ManagedOut);
            _target.AddPatch(_measuredPatch3, 0, EPatchManagedStatus.ManagedOut);
            _target.AddPatch(_measuredPatch7, 0, EPatchManagedStatus.Disabled);
            _target.AddPatch(_measuredPatch4, 0, EPatchManagedStatus.Enabled);
            _target.AddPatch(_measuredPatch5, 1, EPatchManagedStatus.ManagedOut);
            _target.AddPatch(_measuredPatch6, 1, EPatchManagedStatus.ManagedOut);
            _target.AddPatch(_measuredPatch8, 1, EPatchManagedStatus.Disabled);
        }

        [Test]
        public void test_Clear()
        {
            // Without ReplayAndVerify the mocks stay in record mode, so this test checks only what
            // Clear leaves behind.
            SetupAddPatches();
            _target.Clear();

            // Check Enabled patches
            MeasuredColorBarSegment[] enabledPatches = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.Enabled);
            // After Clear both segment indexes still exist with Count 0, so Clear empties segments
            // rather than dropping them.
            Assert.AreEqual(2, enabledPatches.Length);
            Assert.AreEqual(0, enabledPatches[0].Count);
            Assert.AreEqual(0, enabledPatches[1].Count);

            // Check ManagedOut patches
            MeasuredColorBarSegment[] managedOutPatches = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.ManagedOut);
            Assert.AreEqual(2, managedOutPatches.Length);
            Assert.AreEqual(0, managedOutPatches[0].Count);
            Assert.AreEqual(0, managedOutPatches[1].Count);

            // Check Disabled patches
            MeasuredColorBarSegment[] disabledPatches = _target.GetMeasuredColorBarSegment(EPatchManagedStatus.Disabled);
            Assert.AreEqual(2, disabledPatches.Length);
            Assert.AreEqual(0, disabledPatches[0].Count);
            Assert.AreEqual(0, disabledPatches[1].Count);

            AssertNoPatchNumbersCollected();
        }

        private void AssertNoPatchNumbersCollected()
        {
            // Covers numbers 0 to 9, reaching one past each end of the numbers the other test
            // adds.
            Assert.IsFalse(_target.HasPatch(0));
            Assert.IsFalse(_target.HasPatch(1));
            Assert.IsFalse(_target.HasPatch(2));
            Assert.IsFalse(_target.HasPatch(3));
            Assert.IsFalse(_target.HasPatch(4));
            Assert.IsFalse(_target.HasPatch(5));
            Assert.IsFalse(_target.HasPatch(6));
            Assert.IsFalse(_target.HasPatch(7));
            Assert.IsFalse(_target.HasPatch(8));
            Assert.IsFalse(_target.HasPatch(9));
        }
    }
}
