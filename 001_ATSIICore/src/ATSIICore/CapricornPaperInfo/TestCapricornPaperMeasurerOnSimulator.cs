using AlraLio.ColorEnumerations;
using ATSIICore.Measurement.Capricorn;
using NUnit.Framework;

namespace ATSIICore.CapricornPaperInfo
{
	/// <summary>
	/// Measures the paper on the Capricorn simulator (stubs/CapricornSimulator) through the driver.
	/// </summary>
	[TestFixture]
	public class TestCapricornPaperMeasurerOnSimulator
	{
		/// <summary>
		/// The simulator measures a flat 90 % paper: density -log10(0.9) = 0.046 through every
		/// filter, in the Capricorn's calibration space.
		/// </summary>
		[Test]
		public void test_MeasureCapricornPaperGivesThePapersReflectancesAndDensities()
		{
			using (CapricornSimulatorProcess simulator = new CapricornSimulatorProcess())
			{
				simulator.Set("paperreflectance", "90");
				CapricornInstrumentConnectionWrapper connection = simulator.Connect();

				TCapricornPaperMeasurement measurement = new CapricornPaperMeasurer(connection).MeasureCapricornPaper();
				connection.Disconnect();

				Assert.AreEqual(90.0, measurement.PaperUVIncludedRefls[15], 1e-9);
				Assert.AreEqual(90.0, measurement.PaperPolarizedRefls[30], 1e-9);
				Assert.AreEqual(90.0, measurement.PaperInfo.PaperUVExcludedData[0], 1e-9);
				Assert.AreEqual(0.046, measurement.DensityUVIncluded.y, 0.0005);
				Assert.AreEqual(0.046, measurement.DensityPolarized.c, 0.0005);
				Assert.AreEqual(TMeasuredCalSpaceType.CS_ALRALIO08_GA, measurement.MeasuredCalSpaceType);
			}
		}
	}
}
