/*
 * Wraps a native device handle from AlraLioDevice.dll and exposes its identity, attributes, state
 * flags and commands as C# members. Every member calls the native library with the Pointer held by
 * XRBase. String and array results are read through XRStringWrapper or XRArrayWrapper inside a
 * using block, so the managed value is copied out before the wrapper is disposed. Most named
 * properties are thin reads of one generic attribute lookup keyed by a constant string. The
 * receipt-returning Send methods pass the native pointer to GetReceipt, and only Name and
 * ModelNumber cache their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
	#region XRDeviceWrapper

	public class XRDeviceWrapper : XRBase, IXRDeviceWrapper
	{
		// Marshalling from C to C#: http://msdn.microsoft.com/en-US/magazine/cc164123.aspx?fromMobile=true

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetName(IntPtr dev); // returns a CFString
		/// <summary>
		/// Takes an existing native device pointer; both arguments are forwarded unchanged to
		/// XRBase.
		/// </summary>
		public XRDeviceWrapper(IntPtr pointer, bool releasePointerOnDispose)
			: base(pointer, releasePointerOnDispose)
		{  }

		/// <summary>
		/// Cache for Name. Only a non-empty result is kept, so a null or empty native name is
		/// fetched again on the next access.
		/// </summary>
		private string _name;
		public string Name
		{
			get
			{
				if (string.IsNullOrEmpty(_name))
				{
					// The temporary string wrapper is disposed right after its StringValue has
					// been copied into the cache field.
					using (var stringWrapper = new XRStringWrapper(XRDeviceGetName(this.Pointer)))
					{
						_name = stringWrapper.StringValue;
					}
				}

				return _name;
			}
		}

        public override string ToString()
        {
            return Name;
        }

        // General attributes
        private const string DisplayNameAttributeName = "DisplayName";
        /// <summary>
        /// Not cached: each read does a native lookup of the "DisplayName" attribute and falls back
        /// to Name when that attribute is null or empty.
        /// </summary>
        public string DisplayName
        {
            get
            {
                var dispName = this.GetAttributeStringValue(DisplayNameAttributeName);
                if (string.IsNullOrEmpty(dispName))
                {
                    return Name;
                }
                else
                {
                    return dispName;
                }
            }
        }

        /// <summary>
        /// Cached like Name, and only when non-empty. The value resolves through a chain: the
        /// "ModelName" attribute, else DisplayName, else Name. For example, a device that reports
        /// neither ModelName nor DisplayName gets its Name stored here.
        /// </summary>
        private string _modelNumber;
        private const string ModelNumberAttributeName = "ModelName";
        public string ModelNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_modelNumber))
                {
                    _modelNumber = this.GetAttributeStringValue(ModelNumberAttributeName);
                    if (string.IsNullOrEmpty(_modelNumber))
                    {
                        _modelNumber = DisplayName;
                    }
                }

                return _modelNumber;
            }
        }
        
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetSerialNumber(IntPtr device); // returns a CFString
		public string SerialNumber
		{
			get
			{
				// Read fresh from the device on every access; License below follows the same
				// pattern.
				using (var wrapper = new XRStringWrapper(XRDeviceGetSerialNumber(Pointer)))
				{
					return wrapper.StringValue;
				}
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetLicense(IntPtr device); // returns a CFString
		public string License
		{
			get
			{
				using (var wrapper = new XRStringWrapper(XRDeviceGetLicense(Pointer)))
				{
					return wrapper.StringValue;
				}
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetAttribute(IntPtr dev, IntPtr key); // return a CFString representation
		/// <summary>
		/// Generic attribute lookup used by the named properties of this class. The key is wrapped
		/// first, and the nested using keeps the key wrapper alive until the native call has
		/// returned. The returned value pointer is then wrapped and its text copied out before both
		/// wrappers are disposed.
		/// </summary>
		public string GetAttributeStringValue(string attributeName)
		{
			using (var keyStringWrapper = new XRStringWrapper(attributeName))
			{
				using (var wrapper = new XRStringWrapper(XRDeviceGetAttribute(Pointer, keyStringWrapper.Pointer)))
				{
					return wrapper.StringValue;
				}
			}
		}
		/// <summary>
		/// Same lookup as GetAttributeStringValue, but the nullable result comes from the value
		/// wrapper's DoubleValue conversion of the attribute.
		/// </summary>
		public double? GetAttributeDoubleValue(string attributeName)
		{
			using (var keyStringWrapper = new XRStringWrapper(attributeName))
			{
				using (var wrapper = new XRStringWrapper(XRDeviceGetAttribute(Pointer, keyStringWrapper.Pointer)))
				{
					return wrapper.DoubleValue; // return numeric representation
				}
			}
		}
		/// <summary>
		/// Integer counterpart of GetAttributeDoubleValue, reading the wrapper's IntValue.
		/// </summary>
		public int? GetAttributeIntValue(string attributeName)
		{
			using (var keyStringWrapper = new XRStringWrapper(attributeName))
			{
				using (var wrapper = new XRStringWrapper(XRDeviceGetAttribute(Pointer, keyStringWrapper.Pointer)))
				{
					return wrapper.IntValue; // return numeric representation
				}
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern sbyte XRDeviceGetAvailable(IntPtr device);
		public bool IsAvailable
		{
			get
			{
				// Convert.ToBoolean maps any nonzero native byte to true and only 0 to false;
				// IsEnabled, IsConnected and IsLocked use the same mapping.
				return Convert.ToBoolean(XRDeviceGetAvailable(Pointer));
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern sbyte XRDeviceGetEnabled(IntPtr device);
		public bool IsEnabled
		{
			get
			{
				return Convert.ToBoolean(XRDeviceGetEnabled(Pointer));
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern sbyte XRDeviceGetConnected(IntPtr device);
		public bool IsConnected
		{
			get
			{
				return Convert.ToBoolean(XRDeviceGetConnected(Pointer));
			}
		}
		/// <summary>
		/// ChipId, FirmwareVersionDescription and BootloaderVersionDescription are uncached reads
		/// of the attributes named by these constants, through GetAttributeStringValue.
		/// </summary>
		private const string ChipIdAttributeName = "ChipId";
		public string ChipId
		{
			get
			{
                return this.GetAttributeStringValue(ChipIdAttributeName);
			}
		}

        private const string FirmwareVersionDescriptionAttributeName = "Firmware";
        public string FirmwareVersionDescription
        {
            get
            {
                return this.GetAttributeStringValue(FirmwareVersionDescriptionAttributeName);
            }
        }

        private const string BootloaderVersionDescriptionAttributeName = "Bootloader";
        public string BootloaderVersionDescription
        {
            get
            {
                return this.GetAttributeStringValue(BootloaderVersionDescriptionAttributeName);
            }
        }

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern XRCalibrationStatus XRDeviceGetCalibrationStatus(IntPtr device);
		public XRCalibrationStatus CalibrationStatus
		{
			get
			{
				// The native function returns the enum by value, so XRCalibrationStatus has to
				// match the native return type for the result to marshal correctly.
				return XRDeviceGetCalibrationStatus(Pointer);
			}
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendCalibrateCommand(IntPtr device); // return a receipt
		/// <summary>
		/// Returns a receipt wrapping the pointer from the native calibrate call; the calibration
		/// state itself is read separately through CalibrationStatus.
		/// </summary>
		public IXRReceiptWrapper SendCalibrateCommand()
		{
			var receipt = XRDeviceSendCalibrateCommand(Pointer);
			return GetReceipt(receipt);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetMode(IntPtr device); // returns a CFString
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendSetModeCommand(IntPtr device, IntPtr mode);
		public string CurrentModeName
		{
			get
			{
				using (var wrapper = new XRStringWrapper(XRDeviceGetMode(Pointer)))
				{
					return wrapper.StringValue;
				}
			}
			// Sends a set-mode command carrying the requested name. The value is not stored on the
			// managed side, and the pointer returned by the native call is not kept, so a later
			// get returns whatever mode the device reports.
			set
			{
				using (var wrapper = new XRStringWrapper(value))
				{
					XRDeviceSendSetModeCommand(Pointer, wrapper.Pointer);
        }
    }
		}
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceGetModes(IntPtr device); // returns a CFArray
		/// <summary>
		/// Copies the native array's strings into a new List on every read, so the list stays
		/// usable after the array wrapper is disposed.
		/// </summary>
		public List<string> Modes
		{
			get
			{
				using (var wrapper = new XRArrayWrapper(XRDeviceGetModes(Pointer), false))
				{
					return new List<string>(wrapper.StringValues);
				}
            }
            }

		/// <summary>
		/// Reads the "AvailableIlluminations" attribute through the same native attribute call as
		/// GetAttributeStringValue, but treats the returned pointer as an array of strings.
		/// </summary>
		public List<string> IlluminationModes
		{
			get
			{
				using (var keyStringWrapper = new XRStringWrapper("AvailableIlluminations"))
				{
					using (var wrapper = new XRArrayWrapper(XRDeviceGetAttribute(Pointer, keyStringWrapper.Pointer), false))
					{
						return new List<string>(wrapper.StringValues);
					}
				}
			}
		}

		#region device lock

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern sbyte XRDeviceGetIsLocked(IntPtr device);
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendLockCommand(IntPtr device);
		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendUnlockCommand(IntPtr device);
		/// <summary>
		/// The getter asks the device for its lock flag. The setter sends the lock command for true
		/// and the unlock command for false, and discards the native return value.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				return Convert.ToBoolean(XRDeviceGetIsLocked(Pointer));
			}
			set
			{
				if (value)
				{ 
            XRDeviceSendLockCommand(Pointer);
        }
        else
        {
						XRDeviceSendUnlockCommand(Pointer);
                    }
                }
            }
        #endregion

		#region commands

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendCommand(IntPtr dev, IntPtr cmd);

		/// <summary>
		/// Passes the prepared command's native pointer to the device; the command wrapper has to
		/// stay alive until the call returns.
		/// </summary>
		public IXRReceiptWrapper SendCommand(IXRDeviceCommandWrapper command)
		{
			var receipt = XRDeviceSendCommand(Pointer, command.Pointer);
			return GetReceipt(receipt);
		}

		/// <summary>
		/// Shared by all receipt-returning senders; it passes false as XRBase's release flag.
		/// </summary>
		private static XRReceiptWrapper GetReceipt(IntPtr receiptPointer)
		{
			return new XRReceiptWrapper(receiptPointer, false);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendSetAttributeCommand(IntPtr dev, IntPtr key, IntPtr value);
		/// <summary>
		/// Sets any device attribute by name, and the value is always sent as a string wrapper.
		/// </summary>
		public IXRReceiptWrapper SendSetAttributeCommand(string attribName, string attribValue)
		{
			// these get disposed after the PInvoke call returns
			using(var attribNameWrapper = new XRStringWrapper(attribName))
			using(var attribValueWrapper = new XRStringWrapper(attribValue))
			{ 
            var receipt = XRDeviceSendSetAttributeCommand(Pointer, attribNameWrapper.Pointer, attribValueWrapper.Pointer);
            return GetReceipt(receipt);
        }
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendGetSupportedCommandsCommand(IntPtr dev);
		public IXRReceiptWrapper SendGetSupportedCommandsCommand()
		{
			var receipt = XRDeviceSendGetSupportedCommandsCommand(Pointer);
			return GetReceipt(receipt);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDeviceSendMeasureCommand(IntPtr dev);
		public IXRReceiptWrapper SendMeasureCommand()
		{
			var receipt = XRDeviceSendMeasureCommand(Pointer);
			return GetReceipt(receipt);
		}

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void XRDeviceSendCommandWithCallback(IntPtr dev, IntPtr cmd, XRDeviceCommandResponseCallback callback, GCHandle userData, double timeout);
		/// <summary>
		/// Returns no receipt. The callback, userData and timeout are passed unchanged to the
		/// native function. The marshaller keeps the delegate alive only for the duration of this
		/// call, so the caller must hold a reference to the callback for as long as it can still
		/// fire. The GCHandle is not freed here.
		/// </summary>
		public void SendCommandWithCallback(IXRDeviceCommandWrapper command, XRDeviceCommandResponseCallback callback, GCHandle userData, double timeout)
		{
			XRDeviceSendCommandWithCallback(Pointer, command.Pointer, callback, userData, timeout);
		}

		#endregion commands

    }
    #endregion
}
