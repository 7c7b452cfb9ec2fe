// Stand-in for the Capricorn instrument (the scanning spectrophotometer reached over Ethernet):
// its state and its answers to the commands the programs send. Replies are computed from the
// state and the request; the control lines of Program.cs change the state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CapricornSimulator
{
	/// <summary>
	/// What the instrument answers to one command.
	/// </summary>
	public class Reply
	{
		public uint Status;
		public byte[] Data = new byte[0];
		/// <summary>
		/// How long the instrument works on the command before it answers.
		/// </summary>
		public int DelayMs;
		/// <summary>
		/// After answering, the instrument drops every connection and restarts.
		/// </summary>
		public bool Restart;
	}

	/// <summary>
	/// The Capricorn's state and command set. All members are called under the instance lock.
	/// </summary>
	public partial class CapricornInstrument
	{
		public const uint STATUS_OK = 0;
		public const uint STATUS_UNKNOWN_COMMAND = 1;
		public const uint STATUS_BAD_PARAMETER = 2;
		public const uint STATUS_WRONG_MODE = 3;
		public const uint STATUS_CHECKSUM = 4;

		private const int NETWORK_CONFIGURATION_SIZE = 44;
		private const int WHITE_CAL_VALUES_SIZE = 4 + 2 * 33 * 8;
		private const int LED_STATE_MAX = 9;
		private const int MAX_BUFFER_SIZE = 65536;
		private const int MAX_PACKET_SIZE = 1024;

		private static readonly CultureInfo INVARIANT = CultureInfo.InvariantCulture;

		/// <summary>
		/// Text properties, changed by the control line "set name value" and by some commands.
		/// </summary>
		public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
		/// <summary>
		/// Status forced per command name by the control line "fail".
		/// </summary>
		public readonly Dictionary<string, uint> ForcedStatus = new Dictionary<string, uint>();
		/// <summary>
		/// Working time per command name; "delay" changes it.
		/// </summary>
		public readonly Dictionary<string, int> WorkingTimeMs = new Dictionary<string, int>();

		private readonly DateTime m_dtStart = DateTime.UtcNow;
		private double m_dLampSecondsAtStart = 1234567;
		private double m_dLampSecondsAtWhiteCal = 1234567;
		private bool m_bWhiteCalibrated = true;
		public bool LampReplaced;
		public bool HeadChanged;
		public bool HeadAttached;
		public string FaultDigits = "00000000";
		private readonly List<uint> m_errorCodes = new List<uint>();

		private byte[] m_byNetwork = new byte[NETWORK_CONFIGURATION_SIZE];
		private bool m_bLedSoftwareControl = false;
		private int m_iLedState = 2;
		private bool m_bLaserOn = false;
		private int m_iLaserTimeout = 30;
		private string m_strHeadPosition = "home";
		private DateTime m_dtLastWhiteCal = DateTime.MinValue;
		private bool m_bTableTopCalibrated = false;
		private bool m_bMeasurementConfigured = false;
		private double[] m_dWhiteCalValues = null;

		public bool BootMode;
		private long m_lLoadAddress = -1;
		private long m_lExpectedBytes = 0;
		private readonly List<byte> m_loadBuffer = new List<byte>();
		private int m_iPagesFlashed = 0;

		public CapricornInstrument()
		{
			Properties["version"] = "2.4.1";
			Properties["bootversion"] = "BIOS 1.07";
			Properties["serial"] = "1000123";
			Properties["headserial"] = "20456";
			Properties["lampserial"] = "30789";
			Properties["plaqueserial"] = "70123";
			Properties["type"] = "2";
			Properties["oem"] = "1";
			Properties["optics"] = "2";
			Properties["transport"] = "1";
			Properties["track"] = "1016.0";
			Properties["ambient"] = "23.5";
			Properties["spotreflectance"] = "50";
			Properties["paperreflectance"] = "90";

			WorkingTimeMs["StartCal"] = 1500;
			WorkingTimeMs["PerformNewLampCalibration"] = 4000;
			WorkingTimeMs["PerformNewHeadCalibration"] = 4000;
			WorkingTimeMs["LoadWhiteCalValues"] = 3000;
			WorkingTimeMs["CalibrateTableTopSurface"] = 1000;
			WorkingTimeMs["VerifyWhiteCalibration"] = 1000;
			WorkingTimeMs["SetTrackLength"] = 2000;
			WorkingTimeMs["MoveHome"] = 500;
			WorkingTimeMs["MoveEnd"] = 500;
			WorkingTimeMs["0100ST"] = 1000;

			// Static address 192.168.1.50/24, gateway 192.168.1.1, no DNS servers.
			SetNetwork(1, new int[] { 192, 168, 1, 50, 255, 255, 255, 0, 192, 168, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0 });
		}

		/// <summary>
		/// Seconds the lamp has been on; it burns while the simulator runs.
		/// </summary>
		public double LampSeconds
		{
			get { return m_dLampSecondsAtStart + (DateTime.UtcNow - m_dtStart).TotalSeconds; }
		}

		/// <summary>
		/// Runs one command. name is the command text, payload what follows the 64-byte header.
		/// </summary>
		public Reply Execute(string name, byte[] payload)
		{
			Reply reply = new Reply();
			int iWorkingTime;
			if (WorkingTimeMs.TryGetValue(name, out iWorkingTime))
			{
				reply.DelayMs = iWorkingTime;
			}
			uint uiForced;
			if (ForcedStatus.TryGetValue(name, out uiForced) && uiForced != STATUS_OK)
			{
				reply.Status = uiForced;
			}
			else if (BootMode)
			{
				ExecuteBootCommand(name, payload, reply);
			}
			else
			{
				ExecuteCommand(name, payload, reply);
			}
			if (reply.Status != STATUS_OK)
			{
				m_errorCodes.Add(reply.Status);
			}
			ReportVisibleChange();
			return reply;
		}

		private void ExecuteCommand(string name, byte[] payload, Reply reply)
		{
			switch (name)
			{
				case "SoftwareVersion":
				case "SV":
					Text(reply, Properties["version"]);
					break;
				case "BV":
					Text(reply, Properties["bootversion"]);
					break;
				case "SerialNumber":
				case "SN":
					Text(reply, Properties["serial"]);
					break;
				case "01SN":
					Text(reply, Properties["headserial"]);
					break;
				case "02SN":
					Text(reply, Properties["lampserial"]);
					break;
				case "04SN":
					Text(reply, Properties["plaqueserial"]);
					break;
				case "02IP":
				case "GetInstrumentType":
					Text(reply, Properties["type"]);
					break;
				case "01IP":
				case "GetOEMType":
					Text(reply, Properties["oem"]);
					break;
				case "03IP":
				case "GetOpticsType":
					Text(reply, Properties["optics"]);
					break;
				case "05IP":
					Text(reply, Properties["transport"]);
					break;
				case "01TK":
				case "GetTrackLength":
					Text(reply, Properties["track"]);
					break;
				case "LH":
					Text(reply, ((long) LampSeconds).ToString(INVARIANT));
					break;
				case "0000MT":
					Text(reply, Properties["ambient"]);
					break;
				case "0001MT":
					// The lamp warms from ambient towards 40 degrees above it, with a 10-minute time constant.
					double dAmbient = double.Parse(Properties["ambient"], INVARIANT);
					double dMinutesOn = (DateTime.UtcNow - m_dtStart).TotalMinutes;
					Text(reply, (dAmbient + 40.0 * (1.0 - Math.Exp(-dMinutesOn / 10.0))).ToString("0.0", INVARIANT));
					break;
				case "XE":
					Text(reply, m_errorCodes.Count == 0 ? "0" : string.Join(" ", m_errorCodes.ConvertAll(delegate(uint code) { return code.ToString(INVARIANT); }).ToArray()));
					break;
				case "ST":
					Text(reply, SelfTestResult());
					break;
				case "VerifyWhiteCalibration":
					// dE grows by 0.01 per lamp hour since the last white calibration.
					double dHours = (LampSeconds - m_dLampSecondsAtWhiteCal) / 3600.0;
					Text(reply, ((m_bWhiteCalibrated ? 0.08 : 0.85) + 0.01 * dHours).ToString("0.00", INVARIANT));
					break;
				case "GetNetworkConfiguration":
					reply.Data = (byte[]) m_byNetwork.Clone();
					break;
				case "SetNetworkConfiguration":
					reply.Status = SetNetworkConfiguration(payload);
					break;
				case "SetLEDConfiguration":
					reply.Status = SetLedConfiguration(payload);
					break;
				case "SetLaserTimeout":
					if (payload.Length < 4)
					{
						reply.Status = STATUS_BAD_PARAMETER;
						break;
					}
					m_iLaserTimeout = BitConverter.ToInt32(payload, 0);
					break;
				case "EnableLaser":
				case "DisableLaser":
					m_bLaserOn = name == "EnableLaser";
					break;
				case "MoveHome":
				case "MoveEnd":
					m_strHeadPosition = name == "MoveHome" ? "home" : "end";
					break;
				case "Configure":
				case "ConfigureMeasurement":
					m_bMeasurementConfigured = true;
					break;
				case "StartCal":
					if (payload.Length < 8)
					{
						reply.Status = STATUS_BAD_PARAMETER;
						break;
					}
					m_dtLastWhiteCal = new DateTime(BitConverter.ToInt64(payload, 0));
					WhiteCalibrated();
					break;
				case "CalibrateTableTopSurface":
					m_bTableTopCalibrated = true;
					break;
				case "PerformNewLampCalibration":
					LampReplaced = false;
					WhiteCalibrated();
					break;
				case "PerformNewHeadCalibration":
					HeadChanged = false;
					HeadAttached = false;
					WhiteCalibrated();
					break;
				case "LoadWhiteCalValues":
					reply.Status = LoadWhiteCalValues(payload);
					break;
				case "EnableNewSoftware":
					// Boot mode is entered only for this instrument's own serial number.
					if (Encoding.ASCII.GetString(payload).TrimEnd('\0') != Properties["serial"])
					{
						reply.Status = STATUS_BAD_PARAMETER;
						break;
					}
					BootMode = true;
					m_lLoadAddress = -1;
					m_loadBuffer.Clear();
					reply.Restart = true;
					break;
				case "0100ST":
				case "SetTrackLength":
				case "InstrumentCleanUp":
				case "CancelMeasurement":
				case "0301LE":
				case "0002LE":
					break;
				case "MeasurePaper":
					MeasurePaper(reply);
					break;
				case "SpotMeasurement":
					SpotMeasurement(reply);
					break;
				case "VerifyReadyForNewSoftware":
				case "GetFirmwareLoadingProperties":
				case "PrepareToLoadNewSoftware":
				case "EnableNewSoftwareDataTransfer":
				case "NewSoftwareDataPacket":
				case "FlashNewSoftware":
				case "ResetBootLoadTransfer":
					reply.Status = STATUS_WRONG_MODE;
					break;
				default:
					reply.Status = STATUS_UNKNOWN_COMMAND;
					break;
			}
		}

		/// <summary>
		/// The boot loader: it loads a page of at most MAX_BUFFER_SIZE bytes at a page address,
		/// checks the byte sum and flashes it. Flashing page 0 completes the update and restarts
		/// the instrument with the new firmware.
		/// </summary>
		private void ExecuteBootCommand(string name, byte[] payload, Reply reply)
		{
			switch (name)
			{
				case "SoftwareVersion":
				case "SV":
				case "BV":
					Text(reply, Properties["bootversion"]);
					break;
				case "SerialNumber":
				case "SN":
					Text(reply, Properties["serial"]);
					break;
				case "VerifyReadyForNewSoftware":
					break;
				case "GetFirmwareLoadingProperties":
					reply.Data = new byte[8];
					BitConverter.GetBytes(MAX_BUFFER_SIZE).CopyTo(reply.Data, 0);
					BitConverter.GetBytes(MAX_PACKET_SIZE).CopyTo(reply.Data, 4);
					break;
				case "PrepareToLoadNewSoftware":
					if (payload.Length < 8 || BitConverter.ToInt64(payload, 0) % MAX_BUFFER_SIZE != 0 || BitConverter.ToInt64(payload, 0) < 0)
					{
						reply.Status = STATUS_BAD_PARAMETER;
						break;
					}
					m_lLoadAddress = BitConverter.ToInt64(payload, 0);
					m_lExpectedBytes = 0;
					m_loadBuffer.Clear();
					break;
				case "EnableNewSoftwareDataTransfer":
					if (m_lLoadAddress < 0 || payload.Length < 8 || BitConverter.ToInt64(payload, 0) > MAX_BUFFER_SIZE)
					{
						reply.Status = m_lLoadAddress < 0 ? STATUS_WRONG_MODE : STATUS_BAD_PARAMETER;
						break;
					}
					m_lExpectedBytes = BitConverter.ToInt64(payload, 0);
					m_loadBuffer.Clear();
					break;
				case "NewSoftwareDataPacket":
					if (payload.Length > MAX_PACKET_SIZE || m_loadBuffer.Count + payload.Length > m_lExpectedBytes)
					{
						reply.Status = STATUS_BAD_PARAMETER;
						break;
					}
					m_loadBuffer.AddRange(payload);
					break;
				case "FlashNewSoftware":
					reply.Status = Flash(payload, reply);
					break;
				case "ResetBootLoadTransfer":
					m_lLoadAddress = -1;
					m_lExpectedBytes = 0;
					m_loadBuffer.Clear();
					break;
				default:
					reply.Status = STATUS_WRONG_MODE;
					break;
			}
		}

		private uint Flash(byte[] payload, Reply reply)
		{
			if (payload.Length < 8 || m_lLoadAddress < 0 || m_loadBuffer.Count != m_lExpectedBytes)
			{
				return STATUS_BAD_PARAMETER;
			}
			long lSum = 0;
			foreach (byte b in m_loadBuffer)
			{
				lSum += b;
			}
			bool bMatched = lSum == BitConverter.ToInt64(payload, 0);
			Console.WriteLine("flash page at {0}: {1} bytes, checksum {2} {3} {4}", m_lLoadAddress, m_loadBuffer.Count,
				BitConverter.ToInt64(payload, 0), bMatched ? "matched" : "does not match the received bytes' sum", lSum);
			if (!bMatched)
			{
				return STATUS_CHECKSUM;
			}
			m_iPagesFlashed++;
			if (m_lLoadAddress == 0)
			{
				// The new firmware carries the next build number.
				string strVersion = Properties["version"];
				int iDot = strVersion.LastIndexOf('.');
				int iBuild;
				if (iDot >= 0 && int.TryParse(strVersion.Substring(iDot + 1), out iBuild))
				{
					Properties["version"] = strVersion.Substring(0, iDot + 1) + (iBuild + 1).ToString(INVARIANT);
				}
				BootMode = false;
				reply.Restart = true;
			}
			m_lLoadAddress = -1;
			m_loadBuffer.Clear();
			return STATUS_OK;
		}

		/// <summary>
		/// "0" when every check passes, else 8 digits of 4 flag bits each; the first digit flags a
		/// new lamp (1), a changed head (2) or an attached head (4).
		/// </summary>
		public string SelfTestResult()
		{
			int iFirst = int.Parse(FaultDigits.Substring(0, 1)) | (LampReplaced ? 1 : 0) | (HeadChanged ? 2 : 0) | (HeadAttached ? 4 : 0);
			string strResult = iFirst.ToString(INVARIANT) + FaultDigits.Substring(1);
			return strResult == "00000000" ? "0" : strResult;
		}

		/// <summary>
		/// A new lamp: new serial, no hours, white calibration lost until the new-lamp calibration.
		/// </summary>
		public void ReplaceLamp()
		{
			Properties["lampserial"] = (long.Parse(Properties["lampserial"]) + 1).ToString(INVARIANT);
			m_dLampSecondsAtStart -= LampSeconds;
			m_dLampSecondsAtWhiteCal = 0;
			m_bWhiteCalibrated = false;
			LampReplaced = true;
		}

		public void ReplaceHead()
		{
			Properties["headserial"] = (long.Parse(Properties["headserial"]) + 1).ToString(INVARIANT);
			m_bWhiteCalibrated = false;
			HeadChanged = true;
		}

		public string Describe()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> property in Properties)
			{
				sb.AppendFormat("{0}={1} ", property.Key, property.Value);
			}
			sb.AppendFormat("bootmode={0} pagesflashed={1} lampseconds={2:0} whitecalibrated={3} lastwhitecal={4} tabletop={5} measurementconfigured={6} ",
				BootMode, m_iPagesFlashed, LampSeconds, m_bWhiteCalibrated, m_dtLastWhiteCal, m_bTableTopCalibrated, m_bMeasurementConfigured);
			sb.AppendFormat("selftest={0} led={1}/{2} laser={3} lasertimeout={4} head={5} whitecalvalues={6} network={7}",
				SelfTestResult(), m_iLedState, m_bLedSoftwareControl ? "software" : "instrument", m_bLaserOn ? "on" : "off", m_iLaserTimeout,
				m_strHeadPosition, m_dWhiteCalValues == null ? 0 : m_dWhiteCalValues.Length, DescribeNetwork());
			return sb.ToString();
		}

		private string DescribeNetwork()
		{
			StringBuilder sb = new StringBuilder("mode " + BitConverter.ToInt32(m_byNetwork, 0));
			for (int i = 0; i < 20; i++)
			{
				sb.Append(i % 4 == 0 ? " " : ".");
				sb.Append(BitConverter.ToUInt16(m_byNetwork, 4 + 2 * i));
			}
			return sb.ToString();
		}

		private void WhiteCalibrated()
		{
			m_bWhiteCalibrated = true;
			m_dLampSecondsAtWhiteCal = LampSeconds;
		}

		/// <summary>
		/// 44 bytes: int32 address mode (1 static, 2 DHCP, 3 DHCP with AutoIP), then address,
		/// mask, gateway, DNS 1 and DNS 2 as 4 uint16 octets each.
		/// </summary>
		private uint SetNetworkConfiguration(byte[] payload)
		{
			if (payload.Length < NETWORK_CONFIGURATION_SIZE)
			{
				return STATUS_BAD_PARAMETER;
			}
			int iMode = BitConverter.ToInt32(payload, 0);
			int[] octets = new int[20];
			for (int i = 0; i < octets.Length; i++)
			{
				octets[i] = BitConverter.ToUInt16(payload, 4 + 2 * i);
				if (octets[i] > 255)
				{
					return STATUS_BAD_PARAMETER;
				}
			}
			if (iMode < 1 || iMode > 3)
			{
				return STATUS_BAD_PARAMETER;
			}
			SetNetwork(iMode, octets);
			return STATUS_OK;
		}

		private void SetNetwork(int iMode, int[] octets)
		{
			BitConverter.GetBytes(iMode).CopyTo(m_byNetwork, 0);
			for (int i = 0; i < octets.Length; i++)
			{
				BitConverter.GetBytes((ushort) octets[i]).CopyTo(m_byNetwork, 4 + 2 * i);
			}
		}

		/// <summary>
		/// 8 bytes: int32 software control (0 or 1), int32 LED state (Off .. FlashingRedOrange).
		/// </summary>
		private uint SetLedConfiguration(byte[] payload)
		{
			if (payload.Length < 8 || BitConverter.ToInt32(payload, 4) < 0 || BitConverter.ToInt32(payload, 4) >= LED_STATE_MAX)
			{
				return STATUS_BAD_PARAMETER;
			}
			m_bLedSoftwareControl = BitConverter.ToInt32(payload, 0) != 0;
			m_iLedState = BitConverter.ToInt32(payload, 4);
			return STATUS_OK;
		}

		/// <summary>
		/// 532 bytes: int32 tile serial number, 33 non-polarized and 33 polarized reflectances.
		/// The instrument stores them and calibrates against the new tile.
		/// </summary>
		private uint LoadWhiteCalValues(byte[] payload)
		{
			if (payload.Length < WHITE_CAL_VALUES_SIZE)
			{
				return STATUS_BAD_PARAMETER;
			}
			m_dWhiteCalValues = new double[66];
			for (int i = 0; i < m_dWhiteCalValues.Length; i++)
			{
				m_dWhiteCalValues[i] = BitConverter.ToDouble(payload, 4 + 8 * i);
			}
			Properties["plaqueserial"] = BitConverter.ToInt32(payload, 0).ToString(INVARIANT);
			ReportWhiteCalValues();
			WhiteCalibrated();
			return STATUS_OK;
		}

		private static void Text(Reply reply, string strText)
		{
			reply.Data = Encoding.ASCII.GetBytes(strText);
		}
	}
}
