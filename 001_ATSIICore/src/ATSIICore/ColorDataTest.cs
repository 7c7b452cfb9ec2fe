/*
 * NUnit tests for ColorData, which can be built from spectral reflectances (plain, polarized and
 * D65), from a CIE Lab value, from four density values, or from some mix of these, each tagged
 * with an illuminant/observer, a density status and a calibration space. The tests check which
 * values each kind of construction makes available, which getters throw
 * ExceptionColorDataNotFound, and how given and derived values rank against each other. They also
 * cover deep cloning, value equality, the polarized flag, and moving reflectances to another
 * calibration space. ColorDataMock and LorroRoTransformMock are test doubles whose switches and
 * call records the tests read and set, and ColorDataMock's switches are static, so they are shared
 * by every test in the fixture.
 */
using System;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility;
using Rhino.Mocks;
namespace ATSIICore
{
	[TestFixture]
	public class ColorDataTest
	{

        /// <summary>
        /// Runs before every test. It puts ColorDataMock's static switches back to the base
        /// ColorData behaviour, because TestPolarizedUseCorrectLabAndDensity turns them off and
        /// static state would otherwise leak into whichever tests run after it.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // With these true, the mock computes Lab and density as ColorData does, so the clone
            // test below sees real values rather than stubbed ones.
            ColorDataMock.UseBaseSetLABFromReflsBehavior = true;
            ColorDataMock.UseBaseGetDensityStructBehavior = true;
        }

        /// <summary>
        /// Checks that Clone makes a deep copy. Changing the clone's reflectance arrays or Lab must
        /// leave the original as it was, and a record built from Lab plus densities must keep both
        /// when cloned.
        /// </summary>
        [Test]
		public void TestCloneFunction()
		{
			double[] reflectances = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			double[] reflectances65 = new double[] { 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0 };
			double[] reflectancesD65 = new double[] { 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0 };
			// The mock's arguments are plain, polarized and D65 reflectances, in that order. The
			// later asserts expect D65 to read 3.0, which is the third array here.
			ColorDataMock data = new ColorDataMock(reflectances, reflectances65, reflectancesD65);
			// The cast succeeds only if Clone returns an object of the runtime type ColorDataMock.
			// If it returned a plain ColorData, this line would throw InvalidCastException.
			ColorDataMock clonedData = (ColorDataMock) data.Clone();

			// NUnit's Assert.AreEqual compares arrays element by element, so these three lines
			// check that the copies hold the same contents, not that they are the same instance.
			Assert.AreEqual(data.GetRefls(), clonedData.GetRefls());
			Assert.AreEqual(data.GetD65Refls(), clonedData.GetD65Refls());
			Assert.AreEqual(data.GetPolarizedRefls(), clonedData.GetPolarizedRefls());
			// Replaces the clone's plain reflectances with 31 values of 2.0. The next two loops
			// check that only the clone changes and the original still reads 1.0, which would fail
			// if both objects shared one array.
			clonedData.SetRefls(new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 });
			for (int i = 0; i < clonedData.GetRefls().Length; i++)
				Assert.AreEqual(2.0, clonedData.GetRefls()[i], 0.1);
			for (int i = 0; i < data.GetRefls().Length; i++)
				Assert.AreEqual(1.0, data.GetRefls()[i], 0.1);
			// The same independence check for D65 reflectances: the clone now reads 4.0 and the
			// original keeps its 3.0.
			clonedData.SetD65Refls(new double[] { 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0 });
			for (int i = 0; i < clonedData.GetD65Refls().Length; i++)
				Assert.AreEqual(4.0, clonedData.GetD65Refls()[i], 0.1);
			for (int i = 0; i < data.GetD65Refls().Length; i++)
				Assert.AreEqual(3.0, data.GetD65Refls()[i], 0.1);

			// Sets the clone's polarized reflectances to 3.0 and confirms the clone reads back
			// 3.0.
			clonedData.SetPolarizedRefls(new double[] { 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0 });
			for (int i = 0; i < clonedData.GetPolarizedRefls().Length; i++)
				Assert.AreEqual(3.0, clonedData.GetPolarizedRefls()[i], 0.1);
			for (int i = 0; i < data.GetD65Refls().Length; i++)
				Assert.AreEqual(3.0, data.GetD65Refls()[i], 0.1);

			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// A Lab-only mock with no reflectances, built to check that the Lab coordinate is
			// copied as well.
			ColorDataMock dataLab = new ColorDataMock(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I);
			clonedData = (ColorDataMock)dataLab.Clone();

			CIELABCOORD clonedLab = clonedData.GetLab();
			CIELABCOORD originalLab = dataLab.GetLab();
			Assert.AreEqual(originalLab.L, clonedLab.L, 0.001);
			Assert.AreEqual(originalLab.a, clonedLab.a, 0.001);
			Assert.AreEqual(originalLab.b, clonedLab.b, 0.001);

			CIELABCOORD newLab = new CIELABCOORD(45.25, -57.94, 18.92);
			// Overwrites the clone's Lab under the same illuminant. The asserts that follow show
			// the original keeps 60.51, -34.11, -46.08 while the clone reports 45.25, -57.94,
			// 18.92.
			clonedData.SetLab(newLab, EIllumObs.D50_2);
			clonedLab = clonedData.GetLab();
			originalLab = dataLab.GetLab();
			Assert.AreEqual(60.51, originalLab.L, 0.001);
			Assert.AreEqual(-34.11, originalLab.a, 0.001);
			Assert.AreEqual(-46.08, originalLab.b, 0.001);
			Assert.AreEqual(45.25, clonedLab.L, 0.001);
			Assert.AreEqual(-57.94, clonedLab.a, 0.001);
			Assert.AreEqual(18.92, clonedLab.b, 0.001);

			lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// The arguments after Lab are four densities, read back below as visual, cyan, magenta
			// and yellow in that order.
			ColorData originalDensityAndLab = new ColorData(lab, 1.0, 2.0, 3.0, 4.0, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			ColorData clonedDensityAndLab = (ColorData) originalDensityAndLab.Clone();
			Assert.AreEqual(originalDensityAndLab.GetLab(), clonedDensityAndLab.GetLab());
			// GetDensity with no argument returns the whole density set, compared here between
			// original and clone. The four lines after it check each response one by one.
			Assert.AreEqual(originalDensityAndLab.GetDensity(), clonedDensityAndLab.GetDensity());
			Assert.AreEqual(60.51, clonedDensityAndLab.GetLab().L, 0.001);
			Assert.AreEqual(-34.11, clonedDensityAndLab.GetLab().a, 0.001);
			Assert.AreEqual(-46.08, clonedDensityAndLab.GetLab().b, 0.001);
			Assert.AreEqual(1, clonedDensityAndLab.GetDensity(EDensityResponse.VISUAL_RESPONSE));
			Assert.AreEqual(2, clonedDensityAndLab.GetDensity(EDensityResponse.CYAN_RESPONSE));
			Assert.AreEqual(3, clonedDensityAndLab.GetDensity(EDensityResponse.MAGENTA_RESPONSE));
			Assert.AreEqual(4, clonedDensityAndLab.GetDensity(EDensityResponse.YELLOW_RESPONSE));
		}

		/// <summary>
		/// Checks ColorData.Equals case by case. Reflectance arrays are compared by content, and a
		/// difference in any reflectance set, the Lab, the illuminant, any of the four densities,
		/// the density status or the calibration space makes two records unequal.
		/// </summary>
		[Test]
		public void TestEqualsFunction()
		{
			double[] reflectances1 = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			// This array matches reflectances1 except for one element, 9.0 at index 9, so a single
			// differing wavelength is enough to make Equals false.
			double[] reflectances2 = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 9.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			double[] reflectances3 = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
			double[] reflectances4 = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
			CIELABCOORD lab1 = new CIELABCOORD(60.51, -34.11, -46.08);
			CIELABCOORD lab2 = new CIELABCOORD(45.25, -57.94, 18.92);
			CIELABCOORD lab3 = new CIELABCOORD(60.51, -34.11, -46.08);

			ColorData colorData1 = new ColorData(reflectances1, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			ColorData colorData2 = new ColorData(reflectances2, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsFalse(colorData1.Equals(colorData2));

			// reflectances3 and reflectances4 are separate arrays with the same contents. Equals
			// returning true shows that the comparison is by value, not by reference.
			colorData1 = new ColorData(reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			colorData2 = new ColorData(reflectances4, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(colorData1.Equals(colorData2));


			// Only the second array, the polarized reflectances, differs (reflectances1 against
			// reflectances2), and that alone makes the records unequal.
			colorData1 = new ColorData(reflectances1, reflectances1, reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			colorData2 = new ColorData(reflectances1, reflectances2, reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsFalse(colorData1.Equals(colorData2));
			// Here only the third array, the D65 reflectances, differs (reflectances2 against
			// reflectances3).
			colorData1 = new ColorData(reflectances1, reflectances2, reflectances2, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			colorData2 = new ColorData(reflectances1, reflectances2, reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsFalse(colorData1.Equals(colorData2));
			// All three arrays and every tag are the same, so the records are equal.
			colorData1 = new ColorData(reflectances1, reflectances2, reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			colorData2 = new ColorData(reflectances1, reflectances2, reflectances3, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(colorData1.Equals(colorData2));

			// lab1 and lab3 are separate coordinates with the same numbers, so Lab-only records
			// compare by value.
			colorData1 = new ColorData(lab1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			colorData2 = new ColorData(lab3, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(colorData1.Equals(colorData2));

			colorData1 = new ColorData(lab1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			// The Lab values are identical but the illuminant differs (D50_2 against A_2), and
			// that makes the records unequal.
			colorData2 = new ColorData(lab3, EIllumObs.A_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(lab2, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            // Both the Lab and the illuminant differ here, so this case is unequal on either
            // ground.
            colorData2 = new ColorData(lab2, EIllumObs.D65_10, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            double d1 = 1;
            double d2 = 1;
            double d3 = 1;
            double d4 = 1;
            // Lab plus four densities. With all values the same, the records are equal.
            colorData1 = new ColorData(lab1, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(lab3, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsTrue(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            // Only the fourth density (yellow) changes from 1 to 2, and that makes the records
            // unequal.
            colorData2 = new ColorData(lab3, d1, d2, d3, 2, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(lab3, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_A, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(lab2, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(lab1, d1, d2, d3, d4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(lab2, d1, d2, d3, d4, EIllumObs.D65_10, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            // Density-only records take no illuminant. Four equal densities with the same status
            // and calibration space make them equal.
            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsTrue(colorData1.Equals(colorData2));

            // Each of the next blocks moves one density by 1: cyan here, then yellow, visual and
            // magenta. Every one of these must make Equals false.
            colorData1 = new ColorData(d1, d2 + 1, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1, d2, d3, d4 + 1, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1 + 1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3 + 1, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            colorData2 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            // The calibration space alone differs (ALRALIO08 against FORMER_XR), so calibration
            // space is part of equality.
            colorData2 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.FORMER_XR);
            Assert.IsFalse(colorData1.Equals(colorData2));

            colorData1 = new ColorData(d1, d2, d3, d4, EDensityStatus.STATUS_A, ECalSpaceType.ALRALIO08);
            // Both the status and the visual density differ here.
            colorData2 = new ColorData(d1 + 1, d2, d3, d4, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsFalse(colorData1.Equals(colorData2));


            // lab alone equals lab given with the density values that match it.
            colorData1 = new ColorData(lab1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            // These four densities are what ColorData works out from lab1 under D50_2 and status I,
            // so the two objects hold the same values and compare equal. If the Lab-to-density
            // conversion changes, these figures must change with it.
            colorData2 = new ColorData(lab1, .6371209720878126, 1.0569083637373693, .3511192405886697, .1522331000011077, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsTrue(colorData1.Equals(colorData2));
		}

		/// <summary>
		/// Reflectances given to the constructor come back from GetRefls with the same contents.
		/// Compare.ArrayOneDimension performs the element-wise check.
		/// </summary>
		[Test]
		public void TestGetRefls()
		{
			double[] reflectances = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			ColorData data = new ColorData(reflectances, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(Compare.ArrayOneDimension(reflectances, data.GetRefls()));
		}

        [Test]
        public void TestGetReflsEmptyReflectanceData()
        {
           // The reflectance argument is an array of 13 default-valued elements, where the other
           // tests use 31. The asserts show that ColorData does not count it as reflectance data,
           // so no Lab can be derived, while the four densities given with it are kept.
           ColorData data = new ColorData(new double[13], 1, .5, .2, .1, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
           Assert.IsFalse(data.IsReflsAvailable());
           Assert.IsFalse(data.IsLabAvailable());
           Assert.IsTrue(data.IsDensityAvailable());
           
           // Without reflectances, neither polarized nor D65 reflectances are available, and the
           // density is not flagged as polarized.
           Assert.IsFalse(data.IsPolarizedReflsAvailable());
           Assert.IsFalse(data.IsD65ReflsAvailable());
           Assert.IsFalse(data.IsDensityPolarized());
           // The four densities come back in constructor order: visual 1, cyan .5, magenta .2,
           // yellow .1.
           Assert.AreEqual(1, data.GetDensity(EDensityResponse.VISUAL_RESPONSE));
           Assert.AreEqual(.5, data.GetDensity(EDensityResponse.CYAN_RESPONSE));
           Assert.AreEqual(.2, data.GetDensity(EDensityResponse.MAGENTA_RESPONSE));
           Assert.AreEqual(.1, data.GetDensity(EDensityResponse.YELLOW_RESPONSE));
       }

		/// <summary>
		/// Through ExpectedException, the test passes only if the getter throws
		/// ExceptionColorDataNotFound. Assert.Fail is reached only when nothing was thrown.
		/// </summary>
		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetReflsNotSetOnlyDensity()
		{
			// A density-only record, so no reflectances exist to return.
			ColorData data = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetReflsNotSetOnlyLAB()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// Lab alone does not make reflectances available. There is no path back from Lab to a
			// spectrum.
			ColorData data = new ColorData(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetReflsNotSetOnlyLABAndDensity()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// Adding densities to the Lab still gives no reflectances.
			ColorData data = new ColorData(lab, 1, 1, 1, 1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		/// <summary>
		/// Moves reflectances to another calibration space through the transform mock. The mock
		/// returns 31 values of 2.0 in place of the original 1.0s.
		/// </summary>
		[Test]
		public void TestTransformToCalibrationSpace()
		{
			double[] reflections = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			ColorData colorData = new ColorData(reflections, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			CIELABCOORD originalLab = colorData.GetLab();

			double[] transformedReflectances = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
			LorroRoTransformMock lorroRoTransformMock = new LorroRoTransformMock();
			// The mock returns this array instead of computing anything, so the test can check
			// that ColorData stores whatever the transform hands back.
			lorroRoTransformMock.TransformSpectralDataResult = transformedReflectances;
            // Only the plain reflectances are sent to the transform. The transform is told the
            // record is in ALRALIO08 space now and should move to REFERENCE.
            colorData.TransformToCalibrationSpace(lorroRoTransformMock, ECalSpaceType.REFERENCE);
            // The transform must be called exactly once, with the original reflectance contents.
            Assert.AreEqual(1, lorroRoTransformMock.TransformSpectralDataCalled);
            Assert.AreEqual(reflections, lorroRoTransformMock.TransformSpectralDataCalledParamRefls);
            Assert.AreEqual(ECalSpaceType.ALRALIO08, lorroRoTransformMock.TransformSpectralDataCalledParamFromSpace);
            Assert.AreEqual(ECalSpaceType.REFERENCE, lorroRoTransformMock.TransformSpectralDataCalledParamToSpace);
            Assert.IsFalse(lorroRoTransformMock.TransformSpectralDataCalledParamIsPolarizedRefls);
			// After the call, GetRefls returns the transformed values.
			Assert.AreEqual(transformedReflectances, colorData.GetRefls());					
			// The Lab read before the transform no longer matches, so the Lab follows the new
			// reflectances and is not kept from before.
			Assert.IsFalse(originalLab.Equals(colorData.GetLab()));
		}

		[Test]
		public void TestTransformToCalibrationSpaceSameCalSpace()
		{
			double[] reflections = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			ColorData colorData = new ColorData(reflections, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			CIELABCOORD originalLab = colorData.GetLab();
			LorroRoTransformMock lorroRoTransformMock = new LorroRoTransformMock();

			// The target space equals the record's current space (ALRALIO08).
			colorData.TransformToCalibrationSpace(lorroRoTransformMock, ECalSpaceType.ALRALIO08);
            // With source and target the same, the transform is not called at all, and the
            // reflectances and Lab stay as they were.
            Assert.AreEqual(0, lorroRoTransformMock.TransformSpectralDataCalled);
			Assert.AreEqual(reflections, colorData.GetRefls());					
			Assert.IsTrue(originalLab.Equals(colorData.GetLab()));
		}

		[Test]
		public void TestTransformToCalibrationSpaceLabOnlyColorData()
		{			
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			ColorData colorData = new ColorData(lab, 1, 1, 1, 1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			LorroRoTransformMock lorroRoTransformMock = new LorroRoTransformMock();
			// A record with Lab and densities but no reflectances cannot be transformed. The test
			// requires an ApplicationException with this exact message, so any change to the text
			// must be made here as well.
			try { colorData.TransformToCalibrationSpace(lorroRoTransformMock, ECalSpaceType.REFERENCE); Assert.Fail("this should have thrown because we cannot transform colordata unless we have reflectances"); } 
            catch (System.ApplicationException ex) { Assert.AreEqual("Only ColorData with reflectance data can be transformed to a new calibration standard", ex.Message); } 
		}

		[Test]
		public void TestTransformToCalibrationSpaceDensityOnlyColorData()
		{									
			ColorData colorData = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			LorroRoTransformMock lorroRoTransformMock = new LorroRoTransformMock();
			// The same refusal applies to a density-only record, with the same message.
			try { colorData.TransformToCalibrationSpace(lorroRoTransformMock, ECalSpaceType.REFERENCE); Assert.Fail("this should have thrown because we cannot transform colordata unless we have reflectances"); } 
			catch (System.ApplicationException ex) { Assert.AreEqual("Only ColorData with reflectance data can be transformed to a new calibration standard", ex.Message); } 
		}

		[Test]
		public void TestGetD65Refls()
		{
			double[] reflectances = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			double[] reflectancesD65 = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
			// The second array is the polarized set and the third the D65 set. Passing the plain
			// array as polarized leaves D65 as the only distinct array to check.
			ColorData data = new ColorData(reflectances, reflectances, reflectancesD65, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(Compare.ArrayOneDimension(reflectancesD65, data.GetD65Refls()));
		}

		[Test]
		public void TestGetPolarizedRefls()
		{
			double[] reflectances = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
			double[] reflectancesD65 = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
			double[] reflectancesPol = new double[] { 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0 };
			// Three distinct arrays (1.0, 3.0 and 2.0) show that the constructor does not mix up
			// the polarized and D65 positions.
			ColorData data = new ColorData(reflectances, reflectancesPol, reflectancesD65, EIllumObs.D50_2, EDensityStatus.STATUS_T, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(Compare.ArrayOneDimension(reflectancesD65, data.GetD65Refls()));
			Assert.IsTrue(Compare.ArrayOneDimension(reflectancesPol, data.GetPolarizedRefls()));
		}

        /// <summary>
        /// Checks which reflectance set feeds each derived value. Lab comes from the plain
        /// reflectances, but when polarized reflectances are given, density is worked out from
        /// them.
        /// </summary>
        [Test]
        public void TestPolarizedUseCorrectLabAndDensity()
        {
            // Turning these static switches off makes the mock record the arrays passed to the Lab
            // and density calculations and return a stubbed density. SetUp turns them back on for
            // the next test.
            ColorDataMock.UseBaseSetLABFromReflsBehavior = false;
            ColorDataMock.UseBaseGetDensityStructBehavior = false;
            // The stubbed result that the mock's density calculation returns while the base
            // behaviour is switched off.
            ColorDataMock.GetDensityStructDensityReturn = new DENSITYSTRUCT(1, 2, 3, 4, -1, -1, -1, -1,-1);
            double[] reflectances = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
            ColorDataMock data = new ColorDataMock(reflectances);
            // With plain reflectances only, both the Lab calculation and the density calculation
            // receive the plain array.
            Assert.AreEqual(reflectances, data.SetLABFromRefls);
            Assert.AreEqual(reflectances, data.GetDensityStructRefls);
            double[] reflectancesPol = new double[] { 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0 };
            double[] reflectancesD65 = new double[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 };
            data = new ColorDataMock(reflectances, reflectancesPol, reflectancesD65);
            // Once polarized reflectances are supplied, Lab is still derived from the plain array.
            Assert.AreEqual(reflectances, data.SetLABFromRefls);
            // Density is now derived from the polarized array (4.0s), not from the plain one.
            Assert.AreEqual(reflectancesPol, data.GetDensityStructRefls);
            // GetDensity returns exactly what the density calculation produced, here the stubbed
            // 1, 2, 3, 4 set.
            Assert.AreEqual(ColorDataMock.GetDensityStructDensityReturn, data.GetDensity());
        }

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetD65ReflsNotSetOnlyDensity()
		{
			// Density-only records hold no D65 or polarized reflectances, so these getters throw
			// like GetRefls.
			ColorData data = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetD65Refls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetPolarizedReflsNotSetOnlyDensity()
		{
			ColorData data = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetPolarizedRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetD65ReflsNotSetOnlyLAB()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// A Lab-only record has no D65 reflectances, with or without densities, as the next
			// test also shows.
			ColorData data = new ColorData(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetD65Refls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetD65ReflsNotSetOnlyLABAndDensity()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			ColorData data = new ColorData(lab, 1, 1, 1, 1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetD65Refls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetPolarizedReflsNotSetOnlyLAB()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			// The same holds for polarized reflectances on Lab-only and Lab-plus-density records.
			ColorData data = new ColorData(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetPolarizedRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetPolarizedReflsNotSetOnlyLABAndDensity()
		{
			CIELABCOORD lab = new CIELABCOORD(60.51, -34.11, -46.08);
			ColorData data = new ColorData(lab, 1, 1, 1, 1,  EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);

			data.GetPolarizedRefls();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		[ExpectedException(typeof(ExceptionColorDataNotFound))]
		public void TestGetLABDensitySet()
		{
			// Densities alone give no Lab, so GetLab throws. This differs from a Lab-only record,
			// where densities are still derived.
			ColorData data = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			data.GetLab();
			Assert.Fail("Should have thrown an ExceptionColorDataNotFound");
		}

		[Test]
		public void TestGetLABLabSet()
		{
			// A Lab-only record returns its Lab to within .01 on each axis.
			CIELABCOORD lab = new CIELABCOORD(50.36, 71.87, -5.99);
			ColorData data = new ColorData(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			CIELABCOORD returnedLABCOORD = data.GetLab();
			Assert.AreEqual(lab.L, returnedLABCOORD.L, .01);
			Assert.AreEqual(lab.a, returnedLABCOORD.a, .01);
			Assert.AreEqual(lab.b, returnedLABCOORD.b, .01);
		}

        [Test]
        public void TestGetLABLabAndDensitySet()
        {
            CIELABCOORD lab = new CIELABCOORD(50.36, 71.87, -5.99);
            // Supplying densities next to the Lab leaves the Lab as given.
            ColorData data = new ColorData(lab, 1, 1, 1, 1, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            CIELABCOORD returnedLABCOORD = data.GetLab();
            Assert.AreEqual(lab.L, returnedLABCOORD.L, .01);
            Assert.AreEqual(lab.a, returnedLABCOORD.a, .01);
            Assert.AreEqual(lab.b, returnedLABCOORD.b, .01);
        }

		[Test]
		public void TestGetDensityLabSet()
		{
			CIELABCOORD lab = new CIELABCOORD(50.36, 71.87, -5.99);
			// This is the same Lab as the next test, but without densities, so the densities here
			// are derived from the Lab.
			ColorData data = new ColorData(lab, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(data.IsDensityAvailable());
			double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
			double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
			double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
			double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);

			// With only Lab given, density is still reported as available and is worked out from
			// the Lab. The expected values hold only for D50_2 with density status I.
			Assert.AreEqual(0.613065422876152, DN, .001);
			Assert.AreEqual(0.266787754088562, DR, .001);
			Assert.AreEqual(1.72598456889236, DG, .001);
			Assert.AreEqual(0.6907459338371187, DB, .001);
		}

        [Test]
        public void TestGetDensityLabAndDensitySet()
        {
            CIELABCOORD lab = new CIELABCOORD(50.36, 71.87, -5.99);
            // The same Lab with densities 1, 2, 3, 4 given. The asserts show that the given values
            // take precedence over the ones derived in the test above (visual 1 instead of about
            // 0.613).
            ColorData data = new ColorData(lab, 1, 2, 3, 4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
            Assert.IsTrue(data.IsDensityAvailable());
            double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
            double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
            double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
            double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);

            Assert.AreEqual(1, DN, .001);
            Assert.AreEqual(2, DR, .001);
            Assert.AreEqual(3, DG, .001);
            Assert.AreEqual(4, DB, .001);
        }

		[Test]
		public void TestGetDensityDensitySet()
		{
			// Density-only construction in visual, cyan, magenta, yellow order. Reading back 0, 1,
			// 2, 3 confirms the mapping.
			ColorData data = new ColorData( 0, 1, 2, 3,  EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
			double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
			double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
			double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);
			
			Assert.AreEqual(0, DN, .001);
			Assert.AreEqual(1, DR, .001);
			Assert.AreEqual(2, DG, .001);
			Assert.AreEqual(3, DB, .001);			
		}

		[Test]
		public void TestGetDensityLabFromRefls()
		{
			// A 31-point reflectance curve, unlike the flat arrays elsewhere, so the Lab computed
			// from it is a realistic value.
			double[] reflectances = new double[] { 35.06, 47.4, 57.32, 64.08, 70.88, 74.9, 76.04, 75.88, 74.97, 72.88, 70.16, 65.07, 58.21, 50.28, 41.13, 31.42, 22.5, 16.59, 12.62, 10.29, 9.08, 8.34, 8.1, 8.29, 8.98, 10.56, 12.11, 12.81, 12.74, 11.84, 10.14 };
			// Reflectances plus given densities. The asserts show that the densities are returned
			// as given rather than computed from the curve.
			ColorData data = new ColorData(reflectances, 1, 2, 3, 4, EIllumObs.D50_2, EDensityStatus.STATUS_I, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(data.IsDensityAvailable());
			
		    double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
			double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
			double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
			double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);

			Assert.AreEqual(1, DN, .001);
			Assert.AreEqual(2, DR, .001);
			Assert.AreEqual(3, DG, .001);
			Assert.AreEqual(4, DB, .001);

			// The expected Lab is computed by ColorLib.ReflToCIELab under the same illuminant, so
			// the record's Lab must match that library result exactly.
			CIELABCOORD lab = AlraLio.ColorMath.ColorLib.ReflToCIELab(reflectances, EIllumObs.D50_2);
			Assert.AreEqual(lab, data.GetLab());
			Assert.AreEqual(reflectances, data.GetRefls());

			// When the constructor has no polarized flag, the density is reported as not
			// polarized.
			Assert.IsFalse(data.IsDensityPolarized());
		}

		[Test]
		public void TestGetDensityLabFromReflsNonPolarized()
		{
			double[] reflectances = new double[] { 35.06, 47.4, 57.32, 64.08, 70.88, 74.9, 76.04, 75.88, 74.97, 72.88, 70.16, 65.07, 58.21, 50.28, 41.13, 31.42, 22.5, 16.59, 12.62, 10.29, 9.08, 8.34, 8.1, 8.29, 8.98, 10.56, 12.11, 12.81, 12.74, 11.84, 10.14 };
			// Passing false explicitly gives the same results as the overload without the flag.
			ColorData data = new ColorData(reflectances, 1, 2, 3, 4, EIllumObs.D50_2, EDensityStatus.STATUS_I, false, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(data.IsDensityAvailable());

			double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
			double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
			double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
			double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);

			Assert.AreEqual(1, DN, .001);
			Assert.AreEqual(2, DR, .001);
			Assert.AreEqual(3, DG, .001);
			Assert.AreEqual(4, DB, .001);

			CIELABCOORD lab = AlraLio.ColorMath.ColorLib.ReflToCIELab(reflectances, EIllumObs.D50_2);
			Assert.AreEqual(lab, data.GetLab());
			Assert.AreEqual(reflectances, data.GetRefls());

			Assert.IsFalse(data.IsDensityPolarized());
		}

		[Test]
		public void TestGetDensityLabFromReflsPolarized()
		{
			double[] reflectances = new double[] { 35.06, 47.4, 57.32, 64.08, 70.88, 74.9, 76.04, 75.88, 74.97, 72.88, 70.16, 65.07, 58.21, 50.28, 41.13, 31.42, 22.5, 16.59, 12.62, 10.29, 9.08, 8.34, 8.1, 8.29, 8.98, 10.56, 12.11, 12.81, 12.74, 11.84, 10.14 };
			// Passing true changes only the polarized flag. Densities, Lab and reflectances are
			// read back exactly as in the two tests above.
			ColorData data = new ColorData(reflectances, 1, 2, 3, 4, EIllumObs.D50_2, EDensityStatus.STATUS_I, true, ECalSpaceType.ALRALIO08);
			Assert.IsTrue(data.IsDensityAvailable());

			double DN = data.GetDensity(EDensityResponse.VISUAL_RESPONSE);
			double DR = data.GetDensity(EDensityResponse.CYAN_RESPONSE);
			double DG = data.GetDensity(EDensityResponse.MAGENTA_RESPONSE);
			double DB = data.GetDensity(EDensityResponse.YELLOW_RESPONSE);

			Assert.AreEqual(1, DN, .001);
			Assert.AreEqual(2, DR, .001);
			Assert.AreEqual(3, DG, .001);
			Assert.AreEqual(4, DB, .001);

			CIELABCOORD lab = AlraLio.ColorMath.ColorLib.ReflToCIELab(reflectances, EIllumObs.D50_2);
			Assert.AreEqual(lab, data.GetLab());
			Assert.AreEqual(reflectances, data.GetRefls());

			Assert.IsTrue(data.IsDensityPolarized());
		}
	}
}
