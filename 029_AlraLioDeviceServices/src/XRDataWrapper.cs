/*
 * Wraps a native data buffer, which is created from a mapped file, created from managed bytes, or
 * handed in as an existing pointer. It can copy the raw bytes back into managed memory. It can
 * also decode the buffer into an array or dictionary wrapper, which the caller then owns and
 * should dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRDataWrapper : XRBase, IXRDataWrapper
    {
        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDataCreateWithMappedFileAtPath", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDataCreateWithMappedFileAtPath(IntPtr filename);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDataCreateWithBytes", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDataCreateWithBytes(byte[] bytes, int length);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRCoderCopyDecodedObjectFromData", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRCoderCopyDecodedObjectFromData(IntPtr dataPointer);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDataGetBytes", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDataGetBytes(IntPtr dataPointer);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDataGetLength", CallingConvention = CallingConvention.Cdecl)]
        static extern int XRDataGetLength(IntPtr dataPointer);

        public XRDataWrapper(IntPtr pointer, bool releasePointerOnDispose) : base(pointer, releasePointerOnDispose)
        { }

        public XRDataWrapper(string filePath) : base(IntPtr.Zero, true)
        {
            // The path string wrapper only has to live for the create call. The base was given a
            // release flag of true, so the created object's reference is given back on dispose.
            using (XRStringWrapper stringWrapper = new XRStringWrapper(filePath))
            {
                this.Pointer = XRDataCreateWithMappedFileAtPath(stringWrapper.Pointer);
            }
        }

        public XRDataWrapper(byte[] bytes) : base(IntPtr.Zero, true)
        {
            // A null array throws NullReferenceException at bytes.Length, before any native call
            // is made.
            this.Pointer = XRDataCreateWithBytes(bytes, bytes.Length);
        }

        public IXRArrayWrapper CopyToArray()
        {
            return new XRArrayWrapper(XRCoderCopyDecodedObjectFromData(this.Pointer), true);
        }

        public byte[]? GetBytes()
        {
            byte[]? bytes = null;
            var length = XRDataGetLength(this.Pointer);
            // Returns null when the length is 0 or less. If the native byte pointer is zero, the
            // array is still returned but left all zero; for example, a length of 4 gives four
            // zero bytes.
            if (length > 0)
            {
                bytes = new byte[length];
                var pointer = XRDataGetBytes(this.Pointer);
                if (pointer != IntPtr.Zero)
                {
                    Marshal.Copy(pointer, bytes, 0, length);
                }
            }

            return bytes;
        }

        public IXRDictionaryWrapper CopyToDictionary()
        {
            return new XRDictionaryWrapper(XRCoderCopyDecodedObjectFromData(this.Pointer), true);
        }
    }
}
