/*
 * Concrete event classes: framework and message-received events carry byte payloads, and error
 * events carry a string payload.
 */
using System;
using System.Resources;

namespace AlraLio.XdsIII
{
	#region Event Types
	public sealed class FrameworkEvent : EventByteData
	{
		public const int ID_FRAMEWORK_RAW_SEND    = 12;
		public const int ID_FRAMEWORK_RAW_RECEIVE = 13;
	}

	[Serializable()]
	public sealed class ErrorEvent: EventStringData
	{
	}

	[Serializable()]
	public sealed class MessageReceivedEvent: EventByteData
	{
	}
	#endregion
}
