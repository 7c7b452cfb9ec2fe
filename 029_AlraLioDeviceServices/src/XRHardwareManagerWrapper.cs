/*
 * Wraps a native hardware manager used to find devices. Each method is a direct native call on the
 * pointer created in the constructor, with no state or checks on the managed side. The order of
 * SetDeviceMatchingCriteria, Open, CopyDevices and Close is therefore left to the caller and the
 * native library.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
	public class XRHardwareManagerWrapper : XRBase, IXRHardwareManagerWrapper
	{
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRHardwareManagerCreate();

		/// <summary>
		/// The new manager is handed to XRBase with false as its release flag.
		/// </summary>
		public XRHardwareManagerWrapper()
			: base(XRHardwareManagerCreate(), false)
		{
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void XRHardwareManagerSetDeviceMatchingCriteria(IntPtr mngr, IntPtr matchingCriteria);

		public void SetDeviceMatchingCriteria(IXRDictionaryWrapper dictionaryWrapper)
		{
			XRHardwareManagerSetDeviceMatchingCriteria(Pointer, dictionaryWrapper.Pointer);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void XRHardwareManagerOpen(IntPtr mngr);
		public void Open()
		{
			XRHardwareManagerOpen(Pointer);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRHardwareManagerCopyDevices(IntPtr mngr);
		public IXRArrayWrapper CopyDevices()
		{
			var devicesPointer = XRHardwareManagerCopyDevices(Pointer);
			// Unlike the device wrapper's array results, the device array here is wrapped with
			// true as its release flag, and each call returns a new wrapper.
			return new XRArrayWrapper(devicesPointer, true);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void XRHardwareManagerClose(IntPtr mngr);
		public void Close()
		{
			XRHardwareManagerClose(Pointer);
		}
	}
}
