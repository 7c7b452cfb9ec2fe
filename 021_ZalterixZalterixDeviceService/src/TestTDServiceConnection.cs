using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Zalterix.ZalterixDeviceService
{
	/// <summary>
	/// Runs TDServiceConnection against the TDService stand-in (stubs/TDService), started from the
	/// output folder on a free port. Under Mono the event log the constructor checks is a local one
	/// (MONO_EVENTLOG_TYPE) holding the service's two sources.
	/// </summary>
	[TestFixture]
	public class TestTDServiceConnection
	{
		[Test]
		public void ConnectAndRoundTripAProperty()
		{
			if (Type.GetType("Mono.Runtime") != null)
			{
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), "TDServiceEventLog"));
			}
			foreach (string source in new string[] { "TDServiceLog", "TDService" })
			{
				if (!EventLog.SourceExists(source))
				{
					EventLog.CreateEventSource(source, "TDServiceLog");
				}
			}
			string exe = Path.Combine(TestContext.CurrentContext.TestDirectory, "TDService.exe");
			ProcessStartInfo info = Type.GetType("Mono.Runtime") != null
				? new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" 0")
				: new ProcessStartInfo(exe, "0");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			Process service = Process.Start(info);
			try
			{
				string listening = service.StandardOutput.ReadLine();
				int port = int.Parse(listening.Substring(listening.LastIndexOf(':') + 1));

				TDServiceConnection connection = new TDServiceConnection();
				Assert.IsTrue(connection.OpenTCPIPConnection("127.0.0.1", port));
				connection.Connect("");
				DateTime deadline = DateTime.UtcNow.AddSeconds(10);
				while (!connection.Connected && DateTime.UtcNow < deadline)
				{
					Application.DoEvents();
				}
				Assert.IsTrue(connection.Connected);

				Assert.AreEqual("<Aperture>8</Aperture>", connection.SetProperty("Aperture", "<Aperture>8</Aperture>"));
				Assert.AreEqual("<Aperture>8</Aperture>", connection.GetProperty("Aperture"));
				// Disconnect does not wait for the device; it gives nothing of the request before.
				Assert.AreEqual("", connection.Disconnect());
				connection.CloseTCPIPConnection();
			}
			finally
			{
				service.StandardInput.WriteLine("quit");
				if (!service.WaitForExit(5000))
				{
					service.Kill();
				}
			}
		}

		[Test]
		public void FramerCutsFramesWithMultiByteData()
		{
			string buffer = "BEGIN_MESSAGE <Name>Gr\u00fcn</Name> END_MESSAGE BEGIN_MESSAGE <Name>Blau</Name> END_MESSAGE";
			ZalterixFramer framer = new ZalterixFramer();
			Assert.AreEqual("BEGIN_MESSAGE <Name>Gr\u00fcn</Name> END_MESSAGE", framer.nextToken(ref buffer));
			Assert.AreEqual("BEGIN_MESSAGE <Name>Blau</Name> END_MESSAGE", framer.nextToken(ref buffer));
		}
	}
}
