using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AlraLio.XdsIII
{
	/// <summary>
	/// Connection to an XDS instrument over Ethernet or a serial port, through the native xdsiii
	/// library. Creating a connection gives a native connection handle, which keeps its listeners
	/// across disconnects and reconnects until the connection is destroyed; its events reach the
	/// listeners through an EventManager on that handle.
	/// </summary>
	public class InstrumentConnection : IDisposable
	{
		#region Classes/Properties/Fields/Defines

		const string s_strDllName = "xdsiii";

		private Int64			m_lConnectionHandle = 0;
		private EventManager	m_eventManager = null;

		#endregion

		#region External Declarations

		[DllImport(s_strDllName, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="CreateXdsEthernetConnectionEx")]
		private static extern bool XdsCreateEthernetConnectionEx(string strIPAddress, uint uiTCPPort, EProtocol eProtocol, string strPluginName, out Int64 lConnectionHandle);

		[DllImport(s_strDllName, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="CreateXdsSerialConnection")]
		private static extern bool XdsCreateSerialConnection(string strPort, int iBaudRate, EParity eParity, uint uiBits, EStopBits eStopBits, bool bUseCTS, EProtocol eProtocol, out Int64 lConnectionHandle);

		[DllImport(s_strDllName, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="CreateXdsUSBConnectionEx")]
		private static extern bool XdsCreateUSBConnectionEx(uint uiDeviceId, string strSerialNumber, EProtocol eProtocol, string strPluginName, out Int64 lConnectionHandle);

		[DllImport(s_strDllName, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="ReconnectEthernet")]
		private static extern bool XdsReconnectEthernet(Int64 hConnection, string strIPAddress, uint uiTCPPort, EProtocol eProtocol);

		[DllImport(s_strDllName, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="ReconnectSerial")]
		private static extern bool XdsReconnectSerial(Int64 hConnection, string strPort, int iBaudRate, EParity eParity, uint uiBits, EStopBits eStopBits, bool bUseCTS, EProtocol eProtocol);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="Connect")]
		private static extern bool XdsConnect(Int64 hConnection);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="Disconnect")]
		private static extern bool XdsDisconnect(Int64 hConnection);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="DestroyConnection")]
		private static extern void XdsDestroyConnection(Int64 hConnection);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="SetMsgTimeout")]
		private static extern void XdsSetMsgTimeout(Int64 hConnection, uint uiMsgTimeout);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="SendAsync")]
		private static extern bool XdsSendAsync(Int64 hConnection, byte[] bySendBuffer, uint uiLength, byte byDeviceID, EIcpMessageType eIcpMessageType);

		[DllImport(s_strDllName, ExactSpelling=true, EntryPoint="SendAndReceive")]
		private static extern bool XdsSendAndReceive(Int64 hConnection, byte[] bySendBuffer, uint uiLength, byte byDeviceID, EIcpMessageType eIcpMessageType,
			[Out] byte[] ptrRcvBuffer, uint uiRcvBufferSize, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode);

		#endregion

		#region Constructors/Destructors

		public InstrumentConnection()
		{
		}

		#endregion

		#region Connection

		/// <summary>
		/// Creates the Ethernet connection in place of any earlier one, and opens it. iReturnCode
		/// is the connection handle, 0 when the instrument cannot be reached; the connection is
		/// created all the same, so a reconnect can reach it later.
		/// </summary>
		public virtual bool CreateXdsEthernetConnectionEx(string strIPAddress, uint uiTCPPort, EProtocol eProtocol, string strPluginName, out int iReturnCode)
		{
			Int64 lConnectionHandle;
			Destroy();
			bool bResult = XdsCreateEthernetConnectionEx(strIPAddress, uiTCPPort, eProtocol, strPluginName, out lConnectionHandle);
			Attach(lConnectionHandle);
			iReturnCode = bResult ? (int) lConnectionHandle : 0;
			return bResult;
		}

		public virtual bool CreateXdsUSBConnectionEx(uint uiDeviceId, string strSerialNumber, EProtocol eProtocol, string strPluginName, out int iReturnCode)
		{
			Int64 lConnectionHandle;
			Destroy();
			bool bResult = XdsCreateUSBConnectionEx(uiDeviceId, strSerialNumber, eProtocol, strPluginName, out lConnectionHandle);
			Attach(lConnectionHandle);
			iReturnCode = bResult ? (int) lConnectionHandle : 0;
			return bResult;
		}

		public virtual bool CreateXdsSerialConnection(string strPort, int iBaudRate, EParity eParity, uint uiBits, EStopBits eStopBits, bool bUseCTS, EProtocol eProtocol)
		{
			Int64 lConnectionHandle;
			Destroy();
			bool bResult = XdsCreateSerialConnection(strPort, iBaudRate, eParity, uiBits, eStopBits, bUseCTS, eProtocol, out lConnectionHandle);
			Attach(lConnectionHandle);
			return bResult;
		}

		/// <summary>
		/// Closes the created connection, then opens it to the given host and TCP port.
		/// </summary>
		public virtual bool ReconnectEthernet(string strIPAddress, uint uiTCPPort, EProtocol eProtocol)
		{
			return XdsReconnectEthernet(m_lConnectionHandle, strIPAddress, uiTCPPort, eProtocol);
		}

		public virtual bool ReconnectSerial(string strPort, int iBaudRate, EParity eParity, uint uiBits, EStopBits eStopBits, bool bUseCTS, EProtocol eProtocol)
		{
			return XdsReconnectSerial(m_lConnectionHandle, strPort, iBaudRate, eParity, uiBits, eStopBits, bUseCTS, eProtocol);
		}

		/// <summary>
		/// Opens the created connection again, unless it is open already.
		/// </summary>
		public virtual bool Connect()
		{
			return XdsConnect(m_lConnectionHandle);
		}

		public virtual bool Disconnect()
		{
			return XdsDisconnect(m_lConnectionHandle);
		}

		/// <summary>
		/// Closes the connection and drops it with its listeners.
		/// </summary>
		public virtual void DestroyConnection()
		{
			Destroy();
		}

		public virtual void Dispose()
		{
			DestroyConnection();
		}

		/// <summary>
		/// Sets the wait used by a send and receive whose timeout is 0.
		/// </summary>
		public void SetMsgTimeout(uint uiMsgTimeout)
		{
			XdsSetMsgTimeout(m_lConnectionHandle, uiMsgTimeout);
		}

		private void Attach(Int64 lConnectionHandle)
		{
			if (lConnectionHandle != 0)
			{
				m_lConnectionHandle = lConnectionHandle;
				m_eventManager = new EventManager(lConnectionHandle);
			}
		}

		private void Destroy()
		{
			if (m_lConnectionHandle != 0)
			{
				m_eventManager.DestroyEvents();
				XdsDestroyConnection(m_lConnectionHandle);
				m_lConnectionHandle = 0;
				m_eventManager = null;
			}
		}

		#endregion

		#region Sending

		public virtual bool SendAsync(byte[] bysendBuffer)
		{
			return XdsSendAsync(m_lConnectionHandle, bysendBuffer, (uint) bysendBuffer.Length, 0, EIcpMessageType.kXdsMessage);
		}

		public virtual bool SendAsync(string strSendBuffer)
		{
			byte[] bySendBuffer = Encoding.ASCII.GetBytes(strSendBuffer);
			return XdsSendAsync(m_lConnectionHandle, bySendBuffer, (uint) bySendBuffer.Length, 0, EIcpMessageType.kXdsMessage);
		}

		public virtual bool SendAsync(byte[] bysendBuffer, byte byDeviceID, EIcpMessageType eIcpMessageType)
		{
			return XdsSendAsync(m_lConnectionHandle, bysendBuffer, (uint) bysendBuffer.Length, byDeviceID, eIcpMessageType);
		}

		public virtual bool SendAsync(string strSendBuffer, byte byDeviceID, EIcpMessageType eIcpMessageType)
		{
			byte[] bySendBuffer = Encoding.ASCII.GetBytes(strSendBuffer);
			return XdsSendAsync(m_lConnectionHandle, bySendBuffer, (uint) bySendBuffer.Length, byDeviceID, eIcpMessageType);
		}

		/// <summary>
		/// Sends a request and waits up to uiTimeout ms for its reply (0: the message timeout).
		/// Returns false when not connected, on a send failure, when the connection drops or when
		/// the time runs out. On true, uiStatusCode is the instrument's status and
		/// uiNumBytesReceived the reply bytes copied into ptrRcvBuffer (at most its length).
		/// </summary>
		public virtual bool SendAndReceive(byte[] bySendBuffer, byte byDeviceID, EIcpMessageType eIcpMessageType, byte[] ptrRcvBuffer, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode)
		{
			return Request(bySendBuffer, byDeviceID, eIcpMessageType, ptrRcvBuffer, uiTimeout, ref uiNumBytesReceived, ref uiStatusCode);
		}

		public virtual bool SendAndReceive(byte[] bySendBuffer, byte[] ptrRcvBuffer, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode)
		{
			return Request(bySendBuffer, 0, EIcpMessageType.kXdsMessage, ptrRcvBuffer, uiTimeout, ref uiNumBytesReceived, ref uiStatusCode);
		}

		public virtual bool SendAndReceive(string strSendBuffer, byte byDeviceID, EIcpMessageType eIcpMessageType, byte[] ptrRcvBuffer, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode)
		{
			return Request(Encoding.ASCII.GetBytes(strSendBuffer), byDeviceID, eIcpMessageType, ptrRcvBuffer, uiTimeout, ref uiNumBytesReceived, ref uiStatusCode);
		}

		public virtual bool SendAndReceive(string strSendBuffer, byte[] ptrRcvBuffer, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode)
		{
			return Request(Encoding.ASCII.GetBytes(strSendBuffer), 0, EIcpMessageType.kXdsMessage, ptrRcvBuffer, uiTimeout, ref uiNumBytesReceived, ref uiStatusCode);
		}

		private bool Request(byte[] bySendBuffer, byte byDeviceID, EIcpMessageType eIcpMessageType, byte[] ptrRcvBuffer, uint uiTimeout, ref uint uiNumBytesReceived, ref uint uiStatusCode)
		{
			return XdsSendAndReceive(m_lConnectionHandle, bySendBuffer, (uint) bySendBuffer.Length, byDeviceID, eIcpMessageType,
				ptrRcvBuffer, (uint) ptrRcvBuffer.Length, uiTimeout, ref uiNumBytesReceived, ref uiStatusCode);
		}

		#endregion

		#region Listeners

		/// <summary>
		/// User events (button presses) are raised on the native reader thread.
		/// </summary>
		public void AddUserListener(UserDelegate userDelegate)
		{
			m_eventManager.AddUserListener(userDelegate);
		}

		public void RemoveUserListener(UserDelegate userDelegate)
		{
			m_eventManager.RemoveUserListener(userDelegate);
		}

		/// <summary>
		/// Unsolicited messages are raised on the native reader thread.
		/// </summary>
		public void AddMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			m_eventManager.AddMessageReceivedListener(messageReceivedDelegate);
		}

		public void RemoveMessageReceivedListener(MessageReceivedDelegate messageReceivedDelegate)
		{
			m_eventManager.RemoveMessageReceivedListener(messageReceivedDelegate);
		}

		#endregion
	}
}
