using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Diagnostics;
using System.Text;
using Timer = System.Windows.Forms.Timer;

namespace Zalterix.ZalterixDeviceService
{
	/// <summary>
	/// Blocking request/reply client driven by WinForms timers. Every call must come from the UI
	/// thread, because the receive timer only fires during message pumping.
	/// </summary>
	public class TDServiceConnection
	{
		public delegate void MessageEventHandler(object sender, TDServiceConnection.ZalterixMessageEventArgs ea);
		public event TDServiceConnection.MessageEventHandler MessageEvent;

		private EventLog m_eventLog;

		private string m_buffer = "";
		private System.Text.Decoder m_decoder = Encoding.UTF8.GetDecoder();
		private string m_waitForType = "";
		private string m_waitForName = "";
		private string m_waitForData = "";

		private int m_timeOutInterval = 20 * 1000;			// 20 seconds

		private string m_hostName = "localhost";
		private int m_port = 20102;

		private TcpClient m_tCPClient;
		private NetworkStream m_netStream;

		private Timer m_tmrTCPIP;
		private Timer m_tmrTimeout;	

		private bool m_timeout;
		private ZalterixMessage m_lastMessage;

		private bool m_WiFiconnected = false;
		private bool m_USBconnected = false;


		public TDServiceConnection()
		{
			m_eventLog = new EventLog();
			m_eventLog.Source = "TDServiceLog";
			m_eventLog.Log = "TDServiceLog";
			// This only shows a hint. Construction still succeeds when the event sources are
			// absent.
			if(!(EventLog.SourceExists(m_eventLog.Source, ".") && EventLog.SourceExists("TDService")))
			{
				System.Windows.Forms.MessageBox.Show("Please check if ZALTERIX device service is running!");
			}
		}

		/// <summary>
		/// Set this value for waiting for answers. 
		/// Set to at least 15 sec. 
		/// </summary>
		public int TimeOutInterval
		{
			get
			{
				return m_timeOutInterval;
			}
			set
			{
				m_timeOutInterval = value;
				// Values below 15000 ms are raised to 15000, so 5000 becomes 15000.
				if(m_timeOutInterval < (15 * 1000))
				{
					m_timeOutInterval = 15 * 1000;
				}
				// The timeout timer only exists after OpenTCPIPConnection, so a value set earlier
				// is applied when that timer is created.
				if(m_tmrTimeout != null)
				{
					m_tmrTimeout.Interval = m_timeOutInterval;
				}
			}
		}

		/// <summary>
		/// Host name of device service. Use localhost with TCP/IP connection to ECPro. 
		/// </summary>
		public string HostName
		{
			get
			{
				return m_hostName;
			}
			set
			{
				m_hostName = value;
			}
		}

		/// <summary>
		/// Port number of the TCP/IP connection to device service. Do not use value 23, because it is not bidirectional (2-way). 
		/// </summary>
		public int Port
		{
			get
			{
				return m_port;
			}
			set
			{
				m_port = value;
			}
		}

		/// <summary>
		/// Indicate, if the device is connected to TDServiceConnection.
		/// </summary>
		/// <returns>TRUE, if device is connected.</returns>
		public bool Connected
		{
			get
			{
				// True when either link is reported up. Both flags change only through status
				// messages from the service.
				return (m_USBconnected || m_WiFiconnected);
			}
		}


		/// <summary>
		/// Indicate, if the device is connected to TDServiceConnection via USB.
		/// </summary>
		/// <returns>TRUE, if device is connected.</returns>
		public bool USBConnected
		{
			get
			{
				return m_USBconnected;
			}
		}
		

		/// <summary>
		/// Open the TCP/IP connection. 
		/// </summary>
		/// <returns>TRUE, if opened successfully.</returns>
		public bool OpenTCPIPConnection()
		{
			return OpenTCPIPConnection(m_hostName, m_port);
		}

		/// <summary>
		/// Open the TCP/IP connection, to device service. 
		/// </summary>
		/// <param name="host">Host name of device service.</param>
		/// <returns>TRUE, if opened successfully.</returns>
		public bool OpenTCPIPConnection(string host)
		{
			return OpenTCPIPConnection(host, m_port);
		}

		/// <param name="host">Host name of device service. Use localhost with TCP/IP connection to ECPro. </param>
		/// <param name="port">Port number of the TCP/IP connection to device service. Do not use value 23, because it is not bidirectional (2-way). </param>
		/// <returns>TRUE, if successfull opened.</returns>
		public bool OpenTCPIPConnection(string host, int port)
		{
			try
			{
				// Closing first stops the old timers, so a reopen never leaves two polling timers
				// on one instance.
				this.CloseTCPIPConnection();

				this.m_hostName = host;
				this.m_port = port;

				m_tCPClient = new TcpClient(m_hostName, m_port);
				m_netStream = this.m_tCPClient.GetStream();

				m_tmrTCPIP = new Timer();
				// Incoming data is polled every 50 ms on the UI thread. No background reader
				// exists.
				m_tmrTCPIP.Interval = 50;						// 50 msec
				m_tmrTCPIP.Tick += new EventHandler(this.m_tmrTCPIP_Tick);
				m_tmrTCPIP.Enabled = true;

				m_tmrTimeout = new Timer();
				m_tmrTimeout.Interval = m_timeOutInterval;
				// Created disabled. InitWaitFor starts it per request.
				m_tmrTimeout.Tick += new EventHandler(m_tmrTimeout_Tick);

				return (m_tCPClient.Connected);
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Wait for timeout event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event parameter.</param>
		private void m_tmrTimeout_Tick(object sender, EventArgs e)
		{
			m_timeout = true;
		}
		
		/// <summary>
		/// Wait for Data on the TCP/IP connection.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event parameter.</param>
		private void m_tmrTCPIP_Tick(object sender, EventArgs e)
		{
			// Small chunks are enough because the loop keeps reading while DataAvailable stays
			// true.
			byte[] buffer = new byte[32];
			int length;

			if(m_tCPClient == null)
			{
				return;
			}
			if(!m_tCPClient.Connected)
			{
				return;
			}

			if(m_netStream.DataAvailable)
			{
				StringBuilder received = new StringBuilder();
				while(m_netStream.DataAvailable)
				{
					length = m_netStream.Read(buffer, 0, buffer.Length);
					char[] chars = new char[m_decoder.GetCharCount(buffer, 0, length)];
					m_decoder.GetChars(buffer, 0, length, chars, 0);
					received.Append(chars);
				}
				m_buffer += received.ToString();
				// Trimming keeps whitespace between frames from ever counting as data before the
				// next BEGIN_MESSAGE.
				m_buffer = m_buffer.TrimStart();
				ZalterixFramer framer = new ZalterixFramer();
				string token;

				// Drains every complete frame now in the buffer. An incomplete trailing frame
				// stays in m_buffer for the next tick.
				do
				{
					token = framer.nextToken(ref m_buffer);
					if(token.Length > 0)
					{
						ZalterixDecoder decoder = new ZalterixDecoder();
						ZalterixMessage msg = (ZalterixMessage)decoder.decode(System.Text.Encoding.UTF8.GetBytes(token));
						if(msg != null)
						{
							// The link state is updated before subscribers see the message, so
							// handlers read the new Connected value.
							this.updateConnectionState(msg);
							RaiseMessage(msg);
						}
					}
				}
				while(token.Length > 0);
			}
		}

		/// <summary>
		/// Update the connection state of the device, depending on the message. 
		/// </summary>
		/// <param name="msg">Device message.</param>
		private void updateConnectionState(ZalterixMessage msg)
		{

			if(msg.MessageName == "ConnectionState")
			{
				// Only the exact strings "True" and "False" change a flag. Any other data leaves
				// it as it was.
				if(msg.Data == "False")
				{
					m_USBconnected = false;
				}
				else if(msg.Data == "True")
				{
					m_USBconnected = true;
				}
			}

			if(msg.MessageName == "PnPRemove")
			{
				if(msg.Data == "False")
				{
					m_USBconnected = false;
				}
				else if(msg.Data == "True")
				{
					m_USBconnected = true;
				}
			}

			if(msg.MessageName == "WiFiIsConnected")
			{
				if(msg.Data == "False")
				{
					m_WiFiconnected = false;
				}
				else if(msg.Data == "True")
				{
					m_WiFiconnected = true;
				}
			}

			if(msg.MessageName == "WiFiConnected")
			{
				if(msg.Data == "False")
				{
					m_WiFiconnected = false;
				}
				else if(msg.Data == "True")
				{
					m_WiFiconnected = true;
				}
			}
		}


		/// <summary>
		/// Close the TCP/IP connection.
		/// </summary>
		/// <returns>TRUE, if closed successfully.</returns>
		public bool CloseTCPIPConnection()
		{
			if(m_tCPClient != null)
			{
				// The timers are created together with the client, so they are non-null whenever
				// m_tCPClient is.
				m_tmrTCPIP.Enabled = false;
				m_tmrTCPIP = null;
				m_tmrTimeout.Enabled = false;
				m_tmrTimeout = null;

				m_tCPClient.Close();
				m_tCPClient = null;
			}
			return true;
		}
		
		/// <summary>
		/// Raise the Message event.
		/// </summary>
		/// <param name="msg">ZalterixMessage object.</param>
		private void RaiseMessage(ZalterixMessage msg)
		{
			// Only a matching message becomes m_lastMessage, which is what ReceivedAnswer compares against.
			if(m_waitForType.ToUpper() == msg.MessageType.ToUpper() &&
				m_waitForName.ToUpper() == msg.MessageName.ToUpper())
			{
				m_lastMessage = msg;
				// Matching ignores case on type and name. The reply data is kept for
				// WaitForMessage to return.
				m_waitForData = msg.Data;

				RaiseMessageEvent(new ZalterixMessageEventArgs(msg));
			}
			else
			{
				RaiseMessageEvent(new ZalterixMessageEventArgs(msg));
			}
		}


		/// <summary>
		/// Raise the Message event.
		/// </summary>
		/// <param name="ea">ZalterixMessageEventArgs object.</param>
		private void RaiseMessageEvent(ZalterixMessageEventArgs ea)
		{
			if (this.MessageEvent != null)
			{
				MessageEvent(this, ea);
			}
		}
		
		/// <summary>
		/// Send a message to the device.
		/// </summary>
		/// <param name="type">Type of the device message.</param>
		/// <param name="name">Name of the device message.</param>
		/// <param name="data">Data of the device message.</param>
		public void SendMessage(string type, string name, string data)
		{
			if(m_tCPClient == null)
			{
				return;
			}
			if(m_tCPClient.Connected)
			{
				// Each send is delayed by 100 ms on the calling thread, so the UI stalls that long
				// per request.
				Thread.Sleep(100);
				ZalterixMessage msg = new ZalterixMessage(type, name, data);
				ZalterixEncoder encoder = new ZalterixEncoder();
				byte[] buffer = encoder.encode(msg);
				m_netStream.Write(buffer, 0, buffer.Length);
			}
		}

		private void writeEventLogEntry(string messageType, string messageName, string retStr)
		{
			string msg = "TDServiceConnection SEND:" + Environment.NewLine;
			msg += "DATA: BEGIN_MESSAGE" + Environment.NewLine;
			msg += "Type: " + messageType + Environment.NewLine;
			msg += "Name: " + messageName + Environment.NewLine;
			msg += "BEGIN_DATA" + Environment.NewLine;
			msg += retStr + Environment.NewLine;
			msg += "END_DATA" + Environment.NewLine;
			msg += "END_MESSAGE";
			m_eventLog.WriteEntry(msg);
		}


		/// <summary>
		/// Get one or more device properties. 
		/// </summary>
		/// <param name="name">Name of the device properties</param>
		/// <returns>Data of the device properties (XML).</returns>
		public string GetProperty(string name)
		{
			// A request already pending makes this call fail with "busy". It also clears the
			// pending wait, so the earlier caller then waits until its timeout.
			if(m_waitForType != "")
			{
				ResetWaitFor();
				string retStr = "Error: 0x00001002" + Environment.NewLine;
				retStr += "Description: TCP/IP connection busy.";
				this.writeEventLogEntry("GetProperty", name, retStr);
				return retStr;
			}

			this.WaitInitMessage();
			return WaitForMessage("GetProperty", name, "");
		}

		/// <summary>
		/// Set one or more device properties. 
		/// </summary>
		/// <param name="name">Name of the device properties.</param>
		/// <param name="data">Data of the device properties (XML).</param>
		/// <returns>Data of the device properties (XML).</returns>
		public string SetProperty(string name, string data)
		{
			if(m_waitForType != "")
			{
				ResetWaitFor();
				string retStr = "Error: 0x00001002" + Environment.NewLine;
				retStr += "Description: TCP/IP connection busy.";
				this.writeEventLogEntry("SetProperty", name, retStr);
				return retStr;
			}

			this.WaitInitMessage();
			return WaitForMessage("SetProperty", name, data);
		}

		/// <summary>
		/// Get an specific device value. 
		/// </summary>
		/// <param name="valueName">Value name of the value to get from device.</param>
		/// <returns>Value (XML).</returns>
		public string GetValues(string valueName)
		{
			if(m_waitForType != "")
			{
				ResetWaitFor();
				string retStr = "Error: 0x00001002" + Environment.NewLine;
				retStr += "Description: TCP/IP connection busy.";
				this.writeEventLogEntry("GetValues", valueName, retStr);
				return retStr;
			}

			this.WaitInitMessage();
			return WaitForMessage("GetValues", valueName, "");
		}


		/// <summary>
		/// Connect to a device with the specified device name. Use empty name to connect to first found device. 
		/// </summary>
		/// <param name="name">Name of the device type (e.g. ZE 2500-100L3 BT).</param>
		/// <returns>Returns empty, if connected successfully. Returns error description, if not.</returns>
		public string Connect(string name)
		{
			this.WaitInitMessage();
			return WaitForMessage("Connect", "Connect", name);
		}


		/// <summary>
		/// Disconnect the device. 
		/// </summary>
		/// <returns>Returns empty, if successfully. Returns error description, if not.</returns>
		public string Disconnect()
		{
			if(m_waitForType != "")
			{
				ResetWaitFor();
				string retStr = "Error: 0x00001002" + Environment.NewLine;
				retStr += "Description: TCP/IP connection busy.";
				this.writeEventLogEntry("DisConnect", "Disconnect", retStr);
				return retStr;
			}

			this.WaitInitMessage();
			return WaitForMessage("Disconnect", "Disconnect", "");
		}


		/// <summary>
		/// Initialize the device for reading. 
		/// </summary>
		/// <returns>Returns empty, if successfully. Returns error description, if not.</returns>
		public string Init(string name)
		{
			this.WaitInitMessage();
			return WaitForMessage("Init", "Init", name);
		}
		
		/// <summary>
		/// Wait for a special device message.
		/// </summary>
		/// <param name="type">Message type.</param>
		/// <param name="name">Message name.</param>
		/// <param name="data">Message data.</param>
		/// <returns>Reply message (from device).</returns>
		private string WaitForMessage(string type, string name, string data)
		{
			if(m_tCPClient == null)
			{
				return "Error: 0x00001001" + Environment.NewLine + "Description: TCP/IP connection not established.";
			}
			if(m_tCPClient.Connected)
			{
				// Clear the buffer
				this.InitWaitFor(type, name);
				// Send the message
				this.SendMessage(type, name, data);
				// Wait for a return message
				while(m_timeout == false  && ReceivedAnswer(type, name) == false)
				{
					Application.DoEvents();
				}
				// The message has timed out.
				if(m_timeout == true)
				{
					this.ResetWaitFor();
					return "Error: 0x00001101" + Environment.NewLine + "Description: Time out. Device is not responding.";
				}
				this.ResetWaitFor();
				// This holds the data of the last message that matched the wait type and name.
				return this.m_waitForData;
			}
			return "Error: 0x00001001" + Environment.NewLine + "Description: TCP/IP connection not established.";
		}

		/// <summary>
		/// Wait to init the message pipe.
		/// </summary>
		private void WaitInitMessage()
		{
			// Waits until any other pending request in this call chain finishes or times out.
			while((m_timeout == false) && (this.m_waitForType != ""))
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Return if an answer has been received.
		/// </summary>
		/// <param name="type">Type of the message.</param>
		/// <param name="name">Name of the messages.</param>
		/// <returns>TRUE, if an answer has been received.</returns>
		private bool ReceivedAnswer(string type, string name)
		{
			// A disabled timer means no timed wait is active, as after a Connect or Disconnect
			// request, and counts as answered. The loop then returns without waiting for a reply.
			if(m_tmrTimeout.Enabled == false)
			{
				return true;
			}
			if(m_lastMessage == null)
			{
				return false;
			}
			if(m_lastMessage.MessageType.ToUpper() == type.ToUpper() &&
				m_lastMessage.MessageName.ToUpper() == name.ToUpper())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Initialize the wait for mechanism. 
		/// </summary>
		/// <param name="type">Type of the message.</param>
		/// <param name="name">Name of the messages.</param>
		private void InitWaitFor(string type, string name)
		{
			// No data of an earlier request is left to return.
			this.m_waitForData = "";
			// Connect and Disconnect both match here, so they set no wait state and return at once
			// with empty data; the device's answer comes as a ConnectionState message.
			if(type.ToUpperInvariant().Contains("CONNECT"))
			{
				m_tmrTimeout.Enabled = false;
				return;
			}
			this.m_lastMessage = null;
			this.m_waitForType = type;
			this.m_waitForName = name;
			this.m_timeout = false;
			// Toggling the timer off and on restarts its interval, so the full timeout counts from
			// this request.
			m_tmrTimeout.Enabled = false;
			m_tmrTimeout.Enabled = true;
		}
		
		/// <summary>
		/// Reset the wait for mechanism. 
		/// </summary>
		private void ResetWaitFor()
		{
			m_tmrTimeout.Enabled = false;
			this.m_timeout = false;
			this.m_waitForType = "";
			this.m_waitForName = "";
		}

		/// <summary>
		/// Event arguements for the Message event.
		/// </summary>
		public class ZalterixMessageEventArgs
		{
			private ZalterixMessage m_message;
			
			public ZalterixMessageEventArgs()
			{
			}
			public ZalterixMessageEventArgs(ZalterixMessage msg)
			{
				this.m_message = msg;
			}
			public ZalterixMessageEventArgs(string type, string name)
			{
				this.m_message = new ZalterixMessage(type, name);
			}
			public ZalterixMessageEventArgs(string type, string name, string data)
			{
				this.m_message = new ZalterixMessage(type, name, data);
			}
			public ZalterixMessage Message
			{
				get
				{
					return this.m_message;
				}
				set
				{
					this.m_message = value;
				}
			}
		}
	}
}
