/*
 * Creates a native number object from an int and gives it to XRBase with true as its release flag.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
	public class XRNumberWrapper : XRBase, IXRNumberWrapper
	{
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRNumberCreateWithInteger(int value);

		public XRNumberWrapper(int value)
			: base(XRNumberCreateWithInteger(value), true)
		{
		}
	}
}
