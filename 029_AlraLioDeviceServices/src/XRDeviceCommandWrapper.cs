/*
 * Wraps a native device command, either created here from a command name or handed in as an
 * existing pointer. Arguments are string key/value pairs passed through temporary string wrappers,
 * and the name and the "Device" argument are read once and cached. The command owns any data
 * wrapper assigned to Data and the receipt wrapper it creates. It disposes both in OnDispose,
 * before the base releases the command itself.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
    public class XRDeviceCommandWrapper : XRBase, IXRDeviceCommandWrapper
    {
        const string DeviceNameKey = "Device";

        string? _name;
        string? _deviceNameOfResponse;
        IXRDataWrapper? _data;
        IXRReceiptWrapper? _receipt;

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandCreate", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandCreate(IntPtr cmdName);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandGetCommandName", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandGetCommandName(IntPtr cmd);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandGetArgument", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandGetArgument(IntPtr cmd, IntPtr argStringKey);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandSetData", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCommandSetData(IntPtr cmd, IntPtr data);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandSetArgument", CallingConvention = CallingConvention.Cdecl)]
        static extern void XRDeviceCommandSetArgument(IntPtr cmd, IntPtr key, IntPtr value);

        [DllImport(AlraLioDeviceDllName, EntryPoint = "XRDeviceCommandGetReceipt", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr XRDeviceCommandGetReceipt(IntPtr cmd);

        public XRDeviceCommandWrapper(IntPtr commandPointer, bool releasePointerOnDispose) : base(commandPointer, releasePointerOnDispose)
        { }

        /// <summary>
        /// Starts with a zero pointer and assigns the created command afterwards so that the setter
        /// retains it. The true flag gives back the create call's reference on dispose.
        /// </summary>
        public XRDeviceCommandWrapper(string commandName) : base(IntPtr.Zero, true)
        {
            using (var commandNameWrapper = new XRStringWrapper(commandName))
            {
                this.Pointer = XRDeviceCommandCreate(commandNameWrapper.Pointer);
            }
        }

        protected override void OnDispose()
        {
            DisposeData();

            if (this._receipt != null)
            {
                this._receipt.Dispose();
                this._receipt = null;
            }
        }

        public string Name
        {
            get { return this._name ?? (this._name = new XRStringWrapper(XRDeviceCommandGetCommandName(Pointer)).StringValue); }
        }

        public override string ToString()
        {
            return this.Name;
        }

        public string DeviceNameOfResponse
        {
            // The ?? only caches a non-null result. If the command has no "Device" argument, every
            // access asks the native side again.
            get { return this._deviceNameOfResponse ?? (this._deviceNameOfResponse = GetArgumentStringValue(DeviceNameKey)); }
        }

        public IXRStringWrapper GetArgument(string key)
        {
            using (var keyWrapper = new XRStringWrapper(key))
            {
                // The key wrapper is disposed as soon as the lookup returns, while the returned
                // argument wrapper belongs to the caller.
                return new XRStringWrapper(XRDeviceCommandGetArgument(Pointer, keyWrapper.Pointer));
            }
        }

        public string? GetArgumentStringValue(string key)
        {
            using (var resultWrapper = GetArgument(key))
            {
                return resultWrapper.StringValue;
            }
        }

        public IXRDataWrapper? Data
        {
            get { return this._data; }
            // Assigning first disposes the previous data wrapper, then passes the new pointer to
            // native code. Setting null passes zero, which detaches the data.
            set
            {
                DisposeData();
                this._data = value;
                var pointer = this._data == null ? IntPtr.Zero : this._data.Pointer;
                XRDeviceCommandSetData(this.Pointer, pointer);
            }
        }

        #region Private Methods

        void DisposeData()
        {
            if (this._data != null)
            {
                this._data.Dispose();
                this._data = null;
            }
        }

        #endregion

        public void SetArgument(string key, string value)
        {
            using (var keyWrapper = new XRStringWrapper(key))
            {
                using (var valueWrapper = new XRStringWrapper(value))
                {
                    XRDeviceCommandSetArgument(Pointer, keyWrapper.Pointer, valueWrapper.Pointer);
                }
            }
        }

        public IXRReceiptWrapper Receipt
        {
            // The receipt pointer is borrowed (release flag false). The wrapper is cached and then
            // disposed together with the command.
            get { return this._receipt ?? (this._receipt = new XRReceiptWrapper(XRDeviceCommandGetReceipt(this.Pointer), false)); }
        }

    }
}
