/*
 * Simulates a handheld that has no hardware: Dispose, Calibrate and Disconnect do nothing, and the
 * port is a fixed virtual device name. BroadcastBytes stores the given reflectance bytes in the
 * shared HandheldDeviceVirtualBase before calling BroadcastEvents, and CreateEvent returns the
 * event that this base holds.
 */
using AlraLio.ColorEnumerations;

namespace Handheld
{
	public class HandheldDeviceVirtual : HandheldDevice
	{
		private readonly HandheldDeviceVirtualBase _handheldDeviceVirtualBase;

		public HandheldDeviceVirtual(HandheldDeviceVirtualBase handheldDeviceVirtualBase)
		{
			_handheldDeviceVirtualBase = handheldDeviceVirtualBase;
		}

		protected override void Dispose(bool disposing)
		{
		}

		public override string GetPort()
		{
			return HandheldDeviceVirtualBase.VIRTUAL_DEVICE_NAME;
		}

		public override void Calibrate()
		{
		}

		public override void Disconnect()
		{
		}

		public override void BroadcastBytes(byte[] reflBytes, byte[] polarizedReflBytes, ECalSpaceType calSpaceType)
		{
			_handheldDeviceVirtualBase.SetEventFromBroadcastBytes(reflBytes, polarizedReflBytes, calSpaceType);
			BroadcastEvents();
		}

		protected override EventHandheld CreateEvent()
		{
			return _handheldDeviceVirtualBase.GetEvent();
		}
	}
}
