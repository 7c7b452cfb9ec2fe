using System;
using System.Diagnostics;
using System.IO;
using AlraLio.Utility;
using ATSIICore.Util;
using NUnit.Framework;

namespace ATSIICore.Measurement.Capricorn
{
	/// <summary>
	/// The Capricorn simulator (stubs/CapricornSimulator) for the tests that measure through the
	/// driver: started from the test folder on a free port, its properties set through its standard
	/// input, and connected to through CapricornInstrumentConnectionWrapper.
	/// </summary>
	public class CapricornSimulatorProcess : IDisposable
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

		private readonly Process m_simulator;
		private readonly uint m_uiPort;

		public CapricornSimulatorProcess()
		{
			string strExe = Path.Combine(TestContext.CurrentContext.TestDirectory, "CapricornSimulator.exe");
			ProcessStartInfo info = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + strExe + "\" 0");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			m_simulator = Process.Start(info);
			string strListening = WaitForLine("listening on 127.0.0.1:");
			m_uiPort = uint.Parse(strListening.Substring(strListening.LastIndexOf(':') + 1));
		}

		/// <summary>
		/// Sets a property of the simulated instrument, e.g. Set("spotreflectance", "20"), and
		/// checks that the simulator took it.
		/// </summary>
		public void Set(string strProperty, string strValue)
		{
			string strControl = "set " + strProperty + " " + strValue;
			m_simulator.StandardInput.WriteLine(strControl);
			Assert.AreEqual("ok: " + strControl, WaitForLine("ok: " + strControl));
		}

		/// <summary>
		/// A driver connection to the simulator, connected.
		/// </summary>
		public CapricornInstrumentConnectionWrapper Connect()
		{
			CapricornInstrumentConnectionWrapper connection = new CapricornInstrumentConnectionWrapper(
				new ThreadSafeInstrument(new SimulatorOptions()), new SimulatorOptions(), new NoKeepAlive());
			Assert.IsTrue(connection.CreateConnection("127.0.0.1", m_uiPort).Result);
			Assert.IsTrue(connection.Connect());
			return connection;
		}

		public void Dispose()
		{
			m_simulator.StandardInput.WriteLine("quit");
			if (!m_simulator.WaitForExit(5000))
			{
				m_simulator.Kill();
			}
		}

		/// <summary>
		/// The next line that starts so, or an error line.
		/// </summary>
		private string WaitForLine(string strStart)
		{
			string strLine;
			while ((strLine = m_simulator.StandardOutput.ReadLine()) != null)
			{
				if (strLine.StartsWith(strStart) || strLine.StartsWith("error:"))
				{
					return strLine;
				}
			}
			throw new ApplicationException("The simulator did not print " + strStart);
		}
	}
}
