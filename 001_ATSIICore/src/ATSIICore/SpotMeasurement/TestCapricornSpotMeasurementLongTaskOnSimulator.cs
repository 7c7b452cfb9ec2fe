using System;
using AlraLio.ColorEnumerations;
using static AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;

namespace ATSIICore.SpotMeasurement
{
	/// <summary>
	/// Takes a spot measurement from the Capricorn simulator (stubs/CapricornSimulator) through the
	/// driver, and turns the spectrum it returns into Lab.
	/// </summary>
	[TestFixture]
	public class TestCapricornSpotMeasurementLongTaskOnSimulator
	{
		private class Settings : IDensityStatusContainer, ICapricornPaperInfoContainer, IInstrumentOpticsType
		{
			public EDensityStatus GetCurrentDensityStatus() { return EDensityStatus.STATUS_T; }
			public TCapricornPaperInfo GetCapricornPaperInfo() { return new TCapricornPaperInfo(); }
			public void SetCapricornPaperInfo(TCapricornPaperInfo paperInfo) { }
			public void SetPaperReflsFromPaperMeasurement(double[] paperRefls) { }
			public bool IsCapricornPaperInfoAvailable() { return true; }
			public bool IsCapricornPaperInfoAvailable(bool frontSide) { return true; }
			public EOpticsType InstrumentOpticsType { get { return EOpticsType.NON_POLARIZED; } }
		}

		private CapricornSimulatorProcess m_simulator;

		[OneTimeSetUp]
		public void StartSimulator()
		{
			m_simulator = new CapricornSimulatorProcess();
		}

		[OneTimeTearDown]
		public void StopSimulator()
		{
			m_simulator.Dispose();
		}

		/// <summary>
		/// The simulator measures a flat 20 % spectrum: L* = 116 * 0.2^(1/3) - 16 = 51.84, and
		/// a*, b* are zero.
		/// </summary>
		[Test]
		public void test_SpotMeasurementGivesTheSimulatedSpectrumAsLab()
		{
			m_simulator.Set("spotreflectance", "20");
			CapricornInstrumentConnectionWrapper connection = m_simulator.Connect();
			Settings settings = new Settings();
			CapricornSpotMeasurementLongTask task = new CapricornSpotMeasurementLongTask(connection, new CapricornCommandFactory(),
				new SimpleResultErrorChecker(), settings, settings, settings);

			task.DoTask(null);

			double[] refls = task.GetSpotMeasurementReflectances();
			Assert.AreEqual(31, refls.Length);
			Assert.AreEqual(20.0, refls[15], 1e-9);
			Assert.AreEqual(-Math.Log10(0.2), task.GetMeasuredDensity().c, 1e-9);
			CIELABCOORD lab = new ColorData(refls, EIllumObs.D50_2, EDensityStatus.STATUS_T, task.GetCalSpaceType()).GetLab();
			Assert.AreEqual(51.84, lab.L, 0.05);
			Assert.AreEqual(0.0, lab.a, 0.05);
			Assert.AreEqual(0.0, lab.b, 0.05);
			connection.Disconnect();
		}
	}
}
