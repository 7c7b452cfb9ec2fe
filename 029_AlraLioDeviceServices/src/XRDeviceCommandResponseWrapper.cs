/*
 * Wraps a native response to a device command and reads its parts on demand: the originating
 * command, the numeric result code, an optional measurement set and the attached data. The
 * command, code and data are fetched from native code once and cached in fields. The cached
 * command is owned by this wrapper and disposed with it, while a measurement set is copied anew on
 * each call and handed to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRDeviceCommandResponseWrapper : XRBase, IXRDeviceCommandResponseWrapper
    {
        const string ItemAndDetailFormat = "{0} ({1})";

        XRDeviceCommandWrapper? _command;
        int? _errorCode;
        IXRDataWrapper? _data;

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandResponseCopyCommand", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandResponseCopyCommand(IntPtr response);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandResponseGetCode", CallingConvention = CallingConvention.Cdecl)]
        static extern int XRDeviceCommandResponseGetCode(IntPtr response);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandResponseCopyMeasurementSet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandResponseCopyMeasurementSet(IntPtr responsePointer);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandResponseGetData", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandResponseGetData(IntPtr responsePointer);

        public XRDeviceCommandResponseWrapper(IntPtr pointer, bool releasePointerOnDispose) : base(pointer, releasePointerOnDispose)
        { }

        protected override void OnDispose()
        {
            if (this._command != null)
            {
                _command.Dispose();
                _command = null;
            }
        }

        /// <summary>
        /// The command comes from a Copy call, so its wrapper is created with the release flag
        /// true. That reference is given back when OnDispose disposes the wrapper.
        /// </summary>
        public IXRDeviceCommandWrapper? Command =>
            this._command ?? (this._command = new XRDeviceCommandWrapper(XRDeviceCommandResponseCopyCommand(Pointer), true));

        int ErrorCodeNumeric
        {
            get
            {
                if (_errorCode == null)
                {
                    this._errorCode = XRDeviceCommandResponseGetCode(Pointer);
                }
                // The nullable field marks whether the code has been read yet, so the native call
                // happens only on first access.
                return _errorCode.GetValueOrDefault();
            }
        }

        public XRError? ErrorCode
        {
            get
            {
                try
                {
                    return (XRError)ErrorCodeNumeric;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Prints the number followed by the enum value. For example, if 42 were not an XRError
        /// member, a code of 42 would give "42 (42)", since an enum formats an unnamed value as its
        /// number.
        /// </summary>
        public string ErrorCodeString => string.Format(ItemAndDetailFormat, ErrorCodeNumeric, ErrorCode);

        public bool IsSuccess
        {
            get
            {
                var error = this.ErrorCode;
                return error != null && error.Value == XRError.NoError;
            }
        }

        public bool DeviceCantCalibrateOnButtonPress
        {
            get
            {
                var error = this.ErrorCode;
                return error != null && error.Value == XRError.DeviceCannotCalibrateOnButtonPress;
            }
        }

        public IXRMeasurementSetWrapper? CopyMeasurementSetWrapper()
        {
            var pointer = XRDeviceCommandResponseCopyMeasurementSet(Pointer);
            // A zero pointer means the response has no measurement set, which is reported as null.
            // Otherwise the caller owns the returned wrapper and should dispose it.
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            return new XRMeasurementSetWrapper(pointer, true);
        }

        public IXRDataWrapper Data
        {
            // The data pointer is borrowed from the response (release flag false), so the wrapper
            // takes its own retain and gives back only that one.
            get { return this._data ?? (this._data = new XRDataWrapper(XRDeviceCommandResponseGetData(Pointer), false)); }
        }

    }
}
