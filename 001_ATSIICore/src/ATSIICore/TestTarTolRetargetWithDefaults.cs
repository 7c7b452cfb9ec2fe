/*
 * Tests TarTolRetargetWithDefaults, with mocks standing in for the parent TarTol, the OK sheet
 * state, the tolerance factor and the inkwell state of inkwell 1. Setup records that the parent's
 * running-to-numbers target (4), action tolerance maximum (5) and control tolerance maximum (6)
 * are read. It then registers the object's construction. The tests cover setting the
 * running-to-numbers target, the tolerance maxima read from the parent, and how GetTarget chooses
 * between the parent's target and the stored running-to-numbers value.
 */
using ATSIICore.TargetTolerance;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSIICore
{
	/// <summary>
	/// Summary description for TestTarTolRetargetWithDefaults.
	/// </summary>
	[TestFixture]
	public class TestTarTolRetargetWithDefaults : MockTestClass
	{
		#region Setup

		private const int INKWELL_NUMBER = 1;
		private TarTol _parentTarTolMock = null;
		private OKSheetState _okSheetStateMock = null;
		private ToleranceFactor _toleranceFactorMock = null;
        private OKSheetInkWellState _okSheetInkWellStateMock = null;

		private TarTolRetargetWithDefaults _tarTolRetargetWithDefaults = null;

		protected override void SetupImpl()
		{
			_parentTarTolMock = Mocks.CreateMock<TarTol>();

			_okSheetStateMock = Mocks.CreateMock<OKSheetState>();

			_toleranceFactorMock = Mocks.CreateMock<ToleranceFactor>();

            _okSheetInkWellStateMock = Mocks.CreateMock<OKSheetInkWellState>();

			// Pre-store each of these properties
			double runningToNumbersTarget = 4;
			// These three reads are expected in every test, so each test's flow must make them or
			// verification fails.
			Expect.Call(_parentTarTolMock.RunningToNumbersTarget).Return(runningToNumbersTarget);
			Expect.Call(_parentTarTolMock.ActionToleranceMax).Return(5d);
			Expect.Call(_parentTarTolMock.ControlToleranceMax).Return(6d);

			StoreConstructor(delegate { _tarTolRetargetWithDefaults = new TarTolRetargetWithDefaults( _parentTarTolMock, _okSheetStateMock, _toleranceFactorMock, _okSheetInkWellStateMock, INKWELL_NUMBER); });
		}

		#endregion
		#region Test Cases

		#region SetRunningToNumbersTarget

		/// <summary>
		/// Test for when the value has not been set
		/// </summary>
		[Test]
		public void Test_SetRunningToNumbersTarget_NotSet()
		{
			ReplayAndVerify(delegate { 
									   // Sets 4, the same value the parent reported in setup. No
									   // assertion is made beyond the mock expectations.
									   _tarTolRetargetWithDefaults.SetRunningToNumbersTarget(4);
								   });
		}

		[Test]
		public void Test_SetRunningToNumbersTarget_Set()
		{
			ReplayAndVerify(delegate { AssertSetRunningToNumbersTarget_Set(); });
		}

		private void AssertSetRunningToNumbersTarget_Set()
		{
			double expect= 5;
			_tarTolRetargetWithDefaults.SetRunningToNumbersTarget(expect);

			// Setting 5 over the parent's 4 must be visible through the RunningToNumbersTarget
			// property.
			Assert.AreEqual(expect, _tarTolRetargetWithDefaults.RunningToNumbersTarget);
		}

		#endregion

		[Test]
		public void Test_ActionToleranceMax()
		{
			double expect = 5;
			// Together with the setup expectation, this requires two reads of the parent's
			// ActionToleranceMax. The getter is therefore expected to ask the parent again instead
			// of returning the value read earlier.
			Expect.Call(_parentTarTolMock.ActionToleranceMax).Return(expect);

			ReplayAndVerify(delegate{ Assert.AreEqual(expect, _tarTolRetargetWithDefaults.ActionToleranceMax);});
		}

		[Test]
		public void Test_ControlToleranceMax()
		{
			double expect = 5;
			// Returns 5 here although setup returned 6. The property must report the parent's
			// current value.
			Expect.Call(_parentTarTolMock.ControlToleranceMax).Return(expect);

			ReplayAndVerify(delegate{ Assert.AreEqual(expect, _tarTolRetargetWithDefaults.ControlToleranceMax);});
		}

		[Test]
		public void test_GetTargetRunningToOkSheet()
		{
			double expect = 99.99;
			int zone = 4;

		    // When both the sheet and inkwell 1 are running to the OK sheet, GetTarget(4) must
		    // return the parent's target for zone 4, 99.99.
		    Expect.Call(_okSheetStateMock.RunningToOKSheet).Return(true);
            Expect.Call(_okSheetInkWellStateMock.RunningToOKSheet(INKWELL_NUMBER)).Return(true);
            Expect.Call(_parentTarTolMock.GetTarget(zone)).Return(expect);

			ReplayAndVerify(delegate{ Assert.AreEqual(expect, _tarTolRetargetWithDefaults.GetTarget(zone));});
		}

		[Test]
		public void test_GetTargetRunningToNumbers()
		{
            int zone = 4;

		    // Each state is read twice in this flow. Inkwell 1 not running to the OK sheet means
		    // GetTarget(4) returns the stored 5. The parent's GetTarget is not expected, so
		    // calling it would fail the strict mock.
		    Expect.Call(_okSheetStateMock.RunningToOKSheet).Return(true).Repeat.Twice();
            Expect.Call(_okSheetInkWellStateMock.RunningToOKSheet(INKWELL_NUMBER)).Return(false).Repeat.Twice();
            
            ReplayAndVerify(delegate
			                	{
			                		double expect = 5d;
                                    _tarTolRetargetWithDefaults.SetRunningToNumbersTarget(expect);
			                		Assert.AreEqual(expect, _tarTolRetargetWithDefaults.GetTarget(zone));
			                	});
		}
		#endregion
	}
}
