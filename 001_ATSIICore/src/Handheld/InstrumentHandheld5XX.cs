using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using ATSIICore;
using ColorEnumerations = AlraLio.ColorEnumerations;
using UI = AlraLio.UI;
using XdsIII = AlraLio.XdsIII;
namespace Handheld
{
	/// <summary>
	/// Summary description for InstrumentHandheld5XX.
	/// </summary>
	public class InstrumentHandheld5XX : InstrumentHandheld
	{
		private const int INSTRUMENT_CONNECTION_ETHERNET_PORT = 4600;
		#region Constants
		private const string AUTO_XMT_WITHSTATUS = "0105CF";
		private const int MinimumXRGA530CalPlaqueSerialNumber = 70000;
		
		protected const int NUM_REFLECTANCE_VALUES = 31;
		
		protected const Int32	m_iBaudRate  = 9600;
		protected const XdsIII.EParity	m_parity   = XdsIII.EParity.PARITY_NONE;					
		protected const uint	m_uiBits	 = 8;						
		protected const XdsIII.EStopBits	m_stopBits = XdsIII.EStopBits.STOPBITS_1  ;					
		protected const Boolean 	m_bUseCTS  = false;
		
		protected XdsIII.EProtocol m_protocol;
		#endregion
		private bool m_bIsSerial;
		/// <summary>
		/// Starts on the raw protocol. InitializeDevice switches to ICP for the rest of the
		/// object's life if the first command fails.
		/// </summary>
		public InstrumentHandheld5XX(bool bIsSerial)
			:
			base()
		{
			m_bIsSerial = bIsSerial;
			m_protocol = XdsIII.EProtocol.PROTOCOL_RAW;
		}

		#region InstrumentHandheld Virtual functions
		/// <summary>
		/// Gets the data from the instrument.
		/// </summary>
		/// <returns></returns>
		public override double[] GetReflectanceData()
		{
			// The auto-transmit mode is sent again before every read, not only during
			// initialization.
			SetAutoTransmitModeWithStatus();

			byte[] bytes = null;
			
			bytes = this.SendAndReceiveCommand("03ts");
			
			return ParseCommandResponse(bytes);

		}

		private void SetAutoTransmitModeWithStatus()
		{
			this.SendAndReceiveCommand(AUTO_XMT_WITHSTATUS);
		}

		public static double[] ParseCommandResponse(byte[] bytes)
		{
			// The reply must hold exactly 31 decimal numbers. Any other count throws an
			// InstrumentCommandException with code -1, so a partial reply never returns a short
			// array.
			double[] dblReflVals = new double[NUM_REFLECTANCE_VALUES];

			string strVals = Encoding.ASCII.GetString(bytes);
		
			// Commas become periods so a comma decimal separator still matches the pattern and
			// parses with the fixed en-US culture. For example, "45,12" becomes "45.12", which
			// parses as 45.12.
			strVals = strVals.Replace(',','.');

			// Only numbers with a fractional part match. A bare integer such as "45" is not
			// counted, so the reply would fail the count check.
			Regex regex = new Regex(@"[0-9]+\.[0-9]+");
		
			MatchCollection	matches = regex.Matches(strVals);

			if (matches.Count != dblReflVals.Length)
			{
				throw new InstrumentCommandException(String.Format("Response had bad number of reflectance values [{0}] in return: {1}.", 
					matches.Count, strVals), -1);
			}
			CultureInfo provider = new CultureInfo("en-US");
			for (int i = 0; i < dblReflVals.Length; i++)
			{
				dblReflVals[i] = Double.Parse(matches[i].Value,provider);
			}
				
			return dblReflVals;
		}
		#endregion
		
		#region InstrumentHandheldBase abstract functions
	
		/// <summary>
		/// Performs any initializations needed for this device
		/// </summary>
		protected override void InitializeDevice(string strPort)
		{
			InitializeMessageTimeout();

			try
			{
				// This probes the link with the raw protocol. Any exception switches to ICP and
				// reconnects over the same transport.
				SendAndReceiveCommandString("sv");	
			}
			catch
			{
				m_protocol = XdsIII.EProtocol.PROTOCOL_ICP;

				bool reconnect = false;
				if(m_bIsSerial)
				{
					reconnect =
						this.ReconnectSerial(strPort, m_iBaudRate, m_parity, m_uiBits, m_stopBits, m_bUseCTS, m_protocol);
				}
				else
				{
					reconnect = this.ReconnectEthernet(strPort, INSTRUMENT_CONNECTION_ETHERNET_PORT, m_protocol);
				}

				if(!reconnect)
				{
					throw new InstrumentConnectionException(
						ResourceBundleATSIICore.GetResourceBundle().GetString("Could not reconnect using ICP protocol."));
				}
			}

			// Auto-transmit is set only after the protocol is settled, so it goes out on the
			// working connection.
			SetAutoTransmitModeWithStatus();
		}
		
		/// <summary>
		/// Sets the message timeout if we are using an ethernet connection.
		/// Not necessary for a serail connection.
		/// </summary>
		private void InitializeMessageTimeout()
		{
			// Only the ethernet link gets an explicit timeout.
			if (m_bIsSerial==false)
				base.SetMsgTimeout(2000);
		}
		
		protected override string[] GetDeviceNames()
		{
			return new string[]{"530","939"};
		}
		
		
		/// <summary>
		/// performs 2 steps. does initializations and clears any errors
		/// that are applicable to this instrument
		/// </summary>
		public override void Calibrate()
		{

			// A "939" skips both clearing errors and the "UC" command entirely.
			if("939".Equals(this.GetHandheldDeviceName()))
			{
				return;
			}

			ClearErrors();
 		
			SendAndReceiveCommand("UC");

		
		}
		
		/// <summary>
		/// Gets the appropriate cal space type based on what unit is connected.
		/// </summary>
		/// <returns></returns>
		public override ColorEnumerations.ECalSpaceType GetHandheldCalibrationSpaceType()
		{
			int serialNumber = this.GetCalibrationPlaqueSerialNumber();

			// Plaque serials of 70000 and above use the combined polarized and non-polarized
			// space. An unparseable reply yields -1, which falls to FORMER_XR.
			if(serialNumber >= InstrumentHandheld5XX.MinimumXRGA530CalPlaqueSerialNumber)
			{
				return ColorEnumerations.ECalSpaceType.ALRALIO08;
			}

			return ColorEnumerations.ECalSpaceType.FORMER_XR;
		}

		private int GetCalibrationPlaqueSerialNumber()
		{
			string strSerialNumber = SendAndReceiveCommandString("04SN");
			int iSerialNumber = -1;
			if(Int32.TryParse(strSerialNumber,out iSerialNumber))
			{
				return iSerialNumber;
			}
			return -1;
		}


		/// <summary>
		/// Allocates the resources that are specific to this device
		/// </summary>
		protected override void AllocateConnectionResources(string strPort)
		{
			if(this.m_bIsSerial)
			{
				if(!this.CreateXdsSerialConnection(strPort, m_iBaudRate, m_parity, m_uiBits, m_stopBits, m_bUseCTS, m_protocol))
					throw new InstrumentConnectionException(ResourceBundleATSIICore.GetResourceBundle().GetString("Could not create serial connection."));
			}
			else
			{
				int iPortNumber =0;

				// Creation counts as failed if the call returns false or leaves the port number at
				// 0.
				if(!this.CreateXdsEthernetConnectionEx(strPort, Convert.ToUInt32(INSTRUMENT_CONNECTION_ETHERNET_PORT), m_protocol, "", out iPortNumber) || iPortNumber == 0)
				{
					throw new InstrumentConnectionException(ResourceBundleATSIICore.GetResourceBundle().GetString("Could not create ethernet connection."));
				}
			}
		}
		
		/// <summary>
		/// Indicates if a message is what we are looking for.
		/// </summary>
		/// <param name="Event"></param>
		/// <returns></returns>
		public override bool	IsHandheldMessage(XdsIII.MessageReceivedEvent Event)
		{
			// Events of two bytes or fewer are ignored. The cast throws if the event is not an
			// EventByteData.
			return (((XdsIII.EventByteData)Event).Data.Length > 2);
		}
	

		#endregion
	}
}
