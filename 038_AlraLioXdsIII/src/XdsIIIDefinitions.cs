using System;
using System.Runtime.InteropServices;

namespace AlraLio.XdsIII
{
	/// <summary>
	/// Protocol spoken on a connection.
	/// </summary>
	public enum EProtocol
	{
		PROTOCOL_RAW,
		PROTOCOL_ICP,
		EProtocolHTTP
	}

	/// <summary>
	/// ICP message type of a send; the instrument commands are XDS messages.
	/// </summary>
	public enum EIcpMessageType
	{
		kXdsMessage
	}

	/// <summary>
	/// Serial parity; values as System.IO.Ports.Parity.
	/// </summary>
	public enum EParity
	{
		PARITY_NONE = 0
	}

	/// <summary>
	/// Serial stop bits; values as System.IO.Ports.StopBits.
	/// </summary>
	public enum EStopBits
	{
		STOPBITS_1 = 1
	}

	/// <summary>
	/// Kind of event a native listener is registered for.
	/// </summary>
	public enum EventType
	{
		XDSEVENT_ERROR,
		XDSEVENT_MESSAGE_RECEIVED,
		XDSEVENT_FRAMEWORK,
		XDSEVENT_USER
	}

	/// <summary>
	/// Native event record passed to a listener; pointers are valid during the callback only.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct XdsEvent
	{
		public uint uiVersion;
		public Int64 lConnection;
		public uint uiType;
		public uint uiId;
		public uint uiSubClass;
		public uint uiTimeStampSec;
		public uint uiTimeStampMicroSec;
		public IntPtr lpwstrDesc;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		public char[] wszModuleName;
		public uint uiModuleLineNumber;
		public IntPtr byData;
		public uint uiDataLength;
	}

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate bool XdsListenerDelegate(ref XdsEvent xdsEvent, UInt32 uiListenerData);

	public delegate void ErrorDelegate(ErrorEvent errorEvent);
	public delegate void MessageReceivedDelegate(MessageReceivedEvent messageReceivedEvent);
	public delegate void FrameworkDelegate(FrameworkEvent frameworkEvent);
	public delegate void UserDelegate(UserEvent userEvent);
}
