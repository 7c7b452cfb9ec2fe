using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace AlraLio.XdsIII
{
	/// <summary>
	/// Runs InstrumentConnection (over the xdsiii stand-in in stubs/native) against the Capricorn
	/// simulator (stubs/CapricornSimulator), started from the output folder on a free port and
	/// controlled through its standard input.
	/// </summary>
	[TestFixture]
	public class TestInstrumentConnection
	{
		private Process m_simulator;
		private readonly Queue<string> m_output = new Queue<string>();
		private uint m_uiPort;
		private InstrumentConnection m_connection;

		[OneTimeSetUp]
		public void StartSimulator()
		{
			string strExe = Path.Combine(TestContext.CurrentContext.TestDirectory, "CapricornSimulator.exe");
			ProcessStartInfo info = Type.GetType("Mono.Runtime") != null
				? new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + strExe + "\" 0")
				: new ProcessStartInfo(strExe, "0");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			m_simulator = Process.Start(info);
			m_simulator.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				lock (m_output)
				{
					m_output.Enqueue(e.Data);
					Monitor.PulseAll(m_output);
				}
			};
			m_simulator.BeginOutputReadLine();
			string strListening = WaitForLine("listening on 127.0.0.1:");
			m_uiPort = uint.Parse(strListening.Substring(strListening.LastIndexOf(':') + 1));
		}

		[OneTimeTearDown]
		public void StopSimulator()
		{
			m_simulator.StandardInput.WriteLine("quit");
			if (!m_simulator.WaitForExit(5000))
			{
				m_simulator.Kill();
			}
		}

		[SetUp]
		public void Connect()
		{
			m_connection = new InstrumentConnection();
			int iHandle;
			Assert.IsTrue(m_connection.CreateXdsEthernetConnectionEx("127.0.0.1", m_uiPort, EProtocol.EProtocolHTTP, "ATSIIInst", out iHandle));
			Assert.AreNotEqual(0, iHandle);
		}

		[TearDown]
		public void Disconnect()
		{
			m_connection.Dispose();
		}

		private string WaitForLine(string strStart)
		{
			DateTime dtDeadline = DateTime.UtcNow.AddSeconds(20);
			lock (m_output)
			{
				while (true)
				{
					while (m_output.Count > 0)
					{
						string strLine = m_output.Dequeue();
						if (strLine != null && (strLine.StartsWith(strStart) || strLine.StartsWith("error:")))
						{
							return strLine;
						}
					}
					TimeSpan tsLeft = dtDeadline - DateTime.UtcNow;
					Assert.Greater(tsLeft, TimeSpan.Zero, "simulator did not print " + strStart);
					Monitor.Wait(m_output, tsLeft);
				}
			}
		}

		private void Control(string strLine)
		{
			m_simulator.StandardInput.WriteLine(strLine);
			Assert.AreEqual("ok: " + strLine, WaitForLine("ok: " + strLine));
		}

		private static byte[] Command(string strName)
		{
			byte[] byCommand = new byte[64];
			Encoding.ASCII.GetBytes(strName).CopyTo(byCommand, 0);
			return byCommand;
		}

		private string Ask(string strName, uint uiExpectedStatus)
		{
			byte[] byReply = new byte[1024];
			uint uiReceived = 0;
			uint uiStatus = 99;
			Assert.IsTrue(m_connection.SendAndReceive(Command(strName), byReply, 2000, ref uiReceived, ref uiStatus), strName);
			Assert.AreEqual(uiExpectedStatus, uiStatus, strName);
			return Encoding.ASCII.GetString(byReply, 0, (int) uiReceived);
		}

		[Test]
		public void TestRequestAndReply()
		{
			Control("set serial 4711");
			Assert.AreEqual("4711", Ask("SerialNumber", 0));
		}

		[Test]
		public void TestForcedStatusIsTheResultCode()
		{
			Control("fail LH 417");
			Assert.AreEqual("", Ask("LH", 417));
			Control("fail LH 0");
			Assert.Greater(int.Parse(Ask("LH", 0)), 0);
		}

		[Test]
		public void TestTimeoutReturnsFalseAndLateReplyIsDropped()
		{
			Control("delay 02SN 1500");
			byte[] byReply = new byte[64];
			uint uiReceived = 0;
			uint uiStatus = 0;
			Assert.IsFalse(m_connection.SendAndReceive(Command("02SN"), byReply, 300, ref uiReceived, ref uiStatus));
			Control("delay 02SN 0");
			// The late reply to 02SN must not be taken for the answer to 05IP.
			Assert.AreEqual("1", Ask("05IP", 0));
		}

		[Test]
		public void TestButtonEventReachesUserListener()
		{
			List<uint> ids = new List<uint>();
			m_connection.AddUserListener(delegate(UserEvent userEvent)
			{
				lock (ids)
				{
					ids.Add(userEvent.Id);
					Monitor.PulseAll(ids);
				}
			});
			// Once the instrument has answered, it has taken the connection.
			Ask("SV", 0);
			Control("button 1118");
			lock (ids)
			{
				if (ids.Count == 0)
				{
					Monitor.Wait(ids, 5000);
				}
				CollectionAssert.AreEqual(new uint[] { 1118 }, ids);
			}
		}
	}
}
