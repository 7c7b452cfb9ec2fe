/*
 * Wraps a native receipt returned by device commands and exposes its ticket string.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRReceiptWrapper : XRBase, IXRReceiptWrapper
    {
        private IXRStringWrapper _ticket;

        [DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr XRReceiptGetTicket(IntPtr receiptPointer);


        public XRReceiptWrapper(IntPtr pointer, bool releasePointerOnDispose)
            : base(pointer, releasePointerOnDispose)
        {
        }

        public IXRStringWrapper Ticket
        {
            // The ticket wrapper is created on first access and then reused, so every later read
            // returns the same XRStringWrapper instance.
            get { return _ticket ?? (_ticket = new XRStringWrapper(XRReceiptGetTicket(Pointer))); }
        }

    }
}
