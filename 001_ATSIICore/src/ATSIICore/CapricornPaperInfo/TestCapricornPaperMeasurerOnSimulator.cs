using System;
using System.Diagnostics;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Util;
using NUnit.Framework;

namespace ATSIICore.CapricornPaperInfo
{
	/// <summary>
	/// Measures the paper on the Capricorn simulator (stubs/CapricornSimulator) through the driver.
	/// </summary>
	[TestFixture]
	public class TestCapricornPaperMeasurerOnSimulator
	{
		private class SimulatorOptions : InstrumentOptions
		{
			public override bool GetIsCapricornMode() { return true; }
			public override string GetAtsiiInst() { return "ATSIIInst"; }
		}

		private class NoKeepAlive : IKeepAliveTimer
		{
			public event GenericEventWithBoolHandler InstrumentDisconnectEvent;
			public void SetInstrument(ThreadSafeInstrument instrument) { }
			public void Start() { }
			public bool Stop() { return true; }
			public void StopTimer() { }
			public bool EnableKeepAliveEvent { set { } }
		}

		/// <summary>
		/// The simulator measures a flat 90 % paper: density -log10(0.9) = 0.046 through every
		/// filter, in the Capricorn's calibration space.
		/// </summary>
		[Test]
		public void test_MeasureCapricornPaperGivesThePapersReflectancesAndDensities()
		{
			string strExe = Path.Combine(TestContext.CurrentContext.TestDirectory, "CapricornSimulator.exe");
			ProcessStartInfo info = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + strExe + "\" 0");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			Process simulator = Process.Start(info);
			try
			{
				string strListening = simulator.StandardOutput.ReadLine();
				uint uiPort = uint.Parse(strListening.Substring(strListening.LastIndexOf(':') + 1));
				simulator.StandardInput.WriteLine("set paperreflectance 90");
				Assert.AreEqual("ok: set paperreflectance 90", simulator.StandardOutput.ReadLine());
				CapricornInstrumentConnectionWrapper connection = new CapricornInstrumentConnectionWrapper(
					new ThreadSafeInstrument(new SimulatorOptions()), new SimulatorOptions(), new NoKeepAlive());
				Assert.IsTrue(connection.CreateConnection("127.0.0.1", uiPort).Result);
				Assert.IsTrue(connection.Connect());

				TCapricornPaperMeasurement measurement = new CapricornPaperMeasurer(connection).MeasureCapricornPaper();
				connection.Disconnect();

				Assert.AreEqual(90.0, measurement.PaperUVIncludedRefls[15], 1e-9);
				Assert.AreEqual(90.0, measurement.PaperPolarizedRefls[30], 1e-9);
				Assert.AreEqual(90.0, measurement.PaperInfo.PaperUVExcludedData[0], 1e-9);
				Assert.AreEqual(0.046, measurement.DensityUVIncluded.y, 0.0005);
				Assert.AreEqual(0.046, measurement.DensityPolarized.c, 0.0005);
				Assert.AreEqual(TMeasuredCalSpaceType.CS_ALRALIO08_GA, measurement.MeasuredCalSpaceType);
			}
			finally
			{
				simulator.StandardInput.WriteLine("quit");
				if (!simulator.WaitForExit(5000))
				{
					simulator.Kill();
				}
			}
		}
	}
}
