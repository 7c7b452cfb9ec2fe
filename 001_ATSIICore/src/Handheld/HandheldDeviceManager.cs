using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace Handheld
{
	public class HandheldDeviceManager : IHandheldDeviceManager, IHandheldConnectDisconnect, IHandheldConnectionStatus, IHandheldDeviceEventListener, IHandheldCalibrate
	{
		/// <summary>
		/// Return singleton instance of the HandheldDeviceManager
		/// </summary>
		/// <returns>the HandheldDeviceManager singleton</returns>
		public static HandheldDeviceManager GetInstance()
		{
			// The instance is created on the first call and shared afterwards.
			return _instance ?? (_instance = new HandheldDeviceManager());
		}

		/// <summary>
		/// Default constructor to prevent outside instantiation
		/// </summary>
		protected HandheldDeviceManager()
		{
			_delegateList = new List<HandheldDelegate>();
			_isInitialized = false;
			// The cal-space field is still null here because the constructor body runs after field
			// initializers, so the factory only gets a real source once
			// SetCurrentSystemCalSpaceType is called.
			_factory = new HandheldDeviceFactory(_currentSystemCalSpaceType);
		}

		/// <summary>
		/// Used internally to construct a new instance
		/// </summary>
		/// <param name="bBuild">whether or not to build the actual object
		///	(will only be false in derived classes)</param>
		protected HandheldDeviceManager(bool bBuild)
		{
		}


		/// <summary>
		/// Determines whether the currently chosen handheld device is simulated
		/// 
		/// See <see cref="IHandheldDeviceManager.IsVirtualMode"/>
		/// </summary>
		/// <returns>whether or not the currently selected device is a simulated handheld device</returns>
		public virtual bool IsVirtualMode()
		{
			// Both simulated device types count as virtual.
			return (_device != null) && ((_device is HandheldDeviceVirtual) || (_device is HandheldDeviceVirtualSpectroEye));
		}

		#region instance variables
		private static HandheldDeviceManager _instance = null;
		private IHandheldDevice _device = null;
		private HandheldDeviceFactory _factory;
		private readonly List<HandheldDelegate> _delegateList;
		private bool _isInitialized = false;
		private GenericEventHandler _handheldMeasurementStartListeners = null;
		#endregion

		#region instance variables referenced by multiple methods
		/// <summary>
		/// The instrument options component 
		/// </summary>
		private IInstrumentOptions _instOptions;

		/// <summary>
		/// The calibration space of the system
		/// </summary>
		private ICurrentSystemCalSpaceType _currentSystemCalSpaceType = null;
		#endregion

		#region Instantiation
		public ATSIICore.IBluetoothSystemInfo BluetoothSystemInfo
		{
			get { return _factory.BluetoothSystemInfo; }
		}

		/// <summary>
		/// Set the source of the option data
		/// 
		/// See <see cref="IHandheldDeviceManager.SetInstrumentOptions"/>
		/// </summary>
		/// <param name="instrumentOptions">the source for instrument options</param>
		public virtual void SetInstrumentOptions(IInstrumentOptions instrumentOptions)
		{
			_instOptions = instrumentOptions;
			_factory.SetInstrumentOptions(instrumentOptions);
		}

		/// <summary>
		/// Set the current calibration space
		/// 
		/// See <see cref="IHandheldDeviceManager.SetCurrentSystemCalSpaceType"/>
		/// </summary>
		/// <param name="currentSystemCalSpaceType">the source for getting the 
		/// current calibration space type</param>
		public virtual void SetCurrentSystemCalSpaceType(ICurrentSystemCalSpaceType currentSystemCalSpaceType)
		{
			_currentSystemCalSpaceType = currentSystemCalSpaceType;
			_factory.SetCurrentSystemCalSpaceType(_currentSystemCalSpaceType);
	}
		#endregion

		#region Interface IHandheldDeviceManagement

		/// <summary>
		/// See <see cref="IHandheldDeviceManager.BroadcastBytes"/>
		/// </summary>
		public virtual void BroadcastBytes(byte[] reflBytes, byte[] polarizedReflBytes, ECalSpaceType calSpaceType)
		{
			if (_device != null)
			{
				_device.BroadcastBytes(reflBytes, polarizedReflBytes, calSpaceType);
			}
		}

		/// <summary>
		/// See <see cref="IHandheldDeviceManager.Initialize"/>
		/// </summary>
		public virtual void Initialize()
		{
			// SetInstrumentOptions must be called first, since IsHandheldEnabled and the port
			// lookups read _instOptions.
			if (!_isInitialized
			    && IsHandheldEnabled())
			{
				try
				{
					bool isSerial = GetIsLastConnectPortSerial();
					ConfigureDevice(GetLastConnectedPort(isSerial),
					                isSerial);
				}
				catch(MismatchedCalSpaceException)
				{
					// Special exception must propagate up
					throw;
				}
				catch(Exception)
				{
					// Do nothing - can't configure last device. Might be real device removed before
					// re-launch
				}
			}

			// This is reached when handheld is disabled or the saved port fails, so later calls do
			// nothing and a retry needs ConfigureDevice. It is not reached on a
			// MismatchedCalSpaceException, so Initialize runs again next time.
			_isInitialized = true;
		}

		/// <summary>
		/// Remove a listener waiting for notification from handheld device
		/// 
		/// See <see cref="IHandheldDeviceManager.RemoveHandheldListener"/>
		/// </summary>
		/// <param name="del">The delegate to remove</param>
		public virtual void RemoveHandheldListener(HandheldDelegate del)
		{
			if (null == del)
			{
				throw new System.ArgumentNullException("del");
			}
			_delegateList.Remove(del);
			if (_device != null)
			{
				_device.RemoveHandheldListener(del);
			}
		}


		/// <summary>
		/// Add a listener for notification from the handheld device
		/// 
		/// See <see cref="IHandheldDeviceManager.AddHandheldListener"/>
		/// </summary>
		/// <param name="del">the listener</param>
		public virtual void AddHandheldListener(HandheldDelegate del)
		{
			if (null == del)
			{
				throw new System.ArgumentNullException("del");
			}
			// Listeners are kept here so they can be replayed onto each new device. Duplicates are
			// allowed, and Remove takes out only the first match.
			_delegateList.Add(del);
			if (_device != null)
			{
				_device.AddHandheldListener(del);
			}
		}


		/// <summary>
		/// See <see cref="IHandheldDeviceManager.AddHandheldErrorListener"/>
		/// </summary>
		public virtual void AddHandheldErrorListener(ErrorEventHandler handheldErrorListener)
		{
			// Error listeners are not stored, so they are lost when the device is replaced.
			if (_device != null)
			{
				_device.AddErrorEventReceivedHandler(handheldErrorListener);
			}
		}
		#endregion

		#region instance variable referenced by multiple methods
		/// <summary>
		/// See <see cref="IHandheldDeviceManager.IsDeviceConnected"/>
		/// </summary>
		public virtual bool IsDeviceConnected
		{
			get
			{
				return _isDeviceConnected;
			}
		}
		private bool _isDeviceConnected = false;
		#endregion

		/// <summary>
		/// True if the currently selected handheld model is a density
		/// only device
		/// </summary>
		public bool IsDensityOnlyDevice
		{
			// This always returns false, whatever device is selected.
			get { return false; }
		}

		/// <summary>
		/// Remove the currently selected device from WMA
		/// 
		/// See <see cref="IHandheldDeviceManager.RemoveDevice"/>
		/// </summary>
		public virtual void RemoveDevice()
		{
			if (_device != null)
			{
				try
				{
					// The nested try lets Dispose run even when Disconnect throws.
					try
					{
						_device.Disconnect();
					}
					catch (Exception)
					{
						// Suppresss
					}
					_device.Dispose();
				}
				catch(Exception)
				{
					// Suppresss
				}
				finally
				{
					// This state is cleared even when Dispose throws, so the manager never keeps a
					// half-released device.
					_isDeviceConnected = false;
					_device = null;
				}
			}
		}

		/// <summary>
		/// Configure a specific handheld device
		///
		/// See <see cref="IHandheldDeviceManager.ConfigureDevice"/>
		///
		/// </summary>
		/// <param name="portStr">the port to use</param>
		/// <param name="bIsSerial">whether or not the port is a serial port</param>
		public virtual void ConfigureDevice(string portStr,
											bool bIsSerial)
		{
			if (portStr == null)
			{
				throw new ArgumentNullException("portStr");
			}
			// The old device is disconnected and disposed before the factory is called, so a
			// failed creation leaves _device null and IsDeviceConnected false.
			RemoveDevice();

			// Create the new device
			_device = _factory.CreateHandheldDevice(portStr,
			                                        bIsSerial);
			_isDeviceConnected = true;
			// The port is saved as the device reports it, not as passed in.
			StoreLastConnectedPort(_device.GetPort(), bIsSerial);
			AddAllStoredListeners();
			if (HandheldMeasurementStartNotificationSupported)
			{
				AddAllStoredMeasurementStartListeners();
			}
			// This check runs only after the new device is stored, marked connected, its port
			// saved and listeners attached, so on a mismatch the device stays configured and the
			// exception reaches the caller. SetCurrentSystemCalSpaceType must have been called
			// first, or this line throws a NullReferenceException.
			if (_device.GetDeviceCalSpaceType() !=
				_currentSystemCalSpaceType.CurrentCalSpace)
			{
				throw new MismatchedCalSpaceException(
					_device.GetDeviceCalSpaceType(),
					_currentSystemCalSpaceType.CurrentCalSpace);
			}
		}

		/// <summary>
		/// Automatically find the device and configure it.
		/// 
		/// See <see cref="IHandheldDeviceManager.AutoConfigureDevice"/>
		/// </summary>
		public virtual void AutoConfigureDevice()
		{
			// There is no cal-space check here, unlike ConfigureDevice.
			RemoveDevice();

			// Create the new device
			_device = _factory.CreateHandheldDevice();
			_isDeviceConnected = true;
			// The port is always saved as serial.
			StoreLastConnectedPort(_device.GetPort(), true);
			AddAllStoredListeners();
			if (HandheldMeasurementStartNotificationSupported)
			{
				AddAllStoredMeasurementStartListeners();
			}
		}

		/// <summary>
		/// Add all listeners store in the delegate list to the device
		/// 
		/// See <see cref="IHandheldDeviceManager.AddAllStoredListeners"/>
		/// </summary>
		public virtual void AddAllStoredListeners()
		{
			if (_device != null)
			{
				// Clearing first keeps stored listeners from being attached twice when a device is
				// reconfigured. It also drops any listener added to the device directly.
				RemoveAllDeviceListeners();
				foreach(HandheldDelegate del in _delegateList)
				{
					_device.AddHandheldListener(del);
				}
			}
		}

		/// <summary>
		/// Remove all listeners attached to the device
		/// 
		/// See <see cref="IHandheldDeviceManager.RemoveAllDeviceListeners"/>
		/// </summary>
		public virtual void RemoveAllDeviceListeners()
		{
			if (_device != null)
			{
				_device.RemoveAllListeners();
			}
		}

		/// <summary>
		/// Store last port connected
		/// 
		/// See <see cref="IHandheldDeviceManager.StoreLastConnectedPort"/>
		/// </summary>
		/// <param name="strPort">the port string</param>
		/// <param name="bIsSerial">whether the port is serial or TCP/IP</param>
		public virtual void StoreLastConnectedPort(string strPort,
		                                           bool bIsSerial)
		{
			if (strPort == null)
			{
				throw new ArgumentNullException("strPort");
			}
			// Separate try blocks let the serial flag be saved even if saving the port fails.
			try
			{
				_instOptions.SetHandheldPort(strPort);
			}
			catch(Exception)
			{
				// Do nothing, value can't be stored so won't be retrievable at
				// next startup, but at least in this session the port can be
				// retrieved
			}
			try
			{
				_instOptions.SetIsHandheldThroughPCSerial(bIsSerial);
			}
			catch(Exception)
			{
				// Do nothing, value can't be stored so won't be retrievable at
				// next startup, but at least in this session the value can be
				// retrieved
			}
		}

		#region IHandheldCalibrate implementation

		/// <summary>
		/// See <see cref="IHandheldCalibrate.CalibrationSupported"/>
		/// </summary>
		public virtual bool CalibrationSupported
		{
			get
			{
				return ((_device != null)
				        && _device.CalibrationSupported);
			}
		}

		/// <summary>
		/// See <see cref="IHandheldCalibrate.CalibrateDevice"/> 
		/// </summary>
		public virtual void CalibrateDevice()
		{
			if (_device != null)
			{
				_device.Calibrate();
			}
		}
		#endregion

		#region Private helper functions
		/// <summary>
		/// See <see cref="IHandheldDeviceManager.IsHandheldEnabled"/>
		/// </summary>
		public virtual bool IsHandheldEnabled()
		{
			return _instOptions.GetIsHandheldEnabled();
		}

		/// <summary>
		/// See <see cref="IHandheldDeviceManager.GetLastConnectedPort"/>
		/// </summary>
		public virtual string GetLastConnectedPort(bool bIsSerial)
		{
			string hPort = _instOptions.GetHandheldPort();
			// A null port is not replaced here. ConfigureDevice then throws ArgumentNullException,
			// which Initialize swallows.
			if ("".Equals(hPort))
			{
				// These defaults apply only when no port has been saved.
				hPort = (bIsSerial) ? "COM1" : "172.16.1.100";
			}
			return hPort;
		}
		#endregion

		#region IHandheldConnectDisconnect implementation
		/// <summary>
		/// See <see cref="IHandheldDeviceManager.Disconnect"/>
		/// </summary>
		public virtual void Disconnect()
		{
			if (_device != null)
			{
				_device.Disconnect();
				// The device object is kept, unlike in RemoveDevice, so it can still be reused or
				// removed later.
				_isDeviceConnected = false;
			}
		}

		/// <summary>
		/// See <see cref="IHandheldDeviceManager.GetIsLastConnectPortSerial"/>
		/// </summary>
		public virtual bool GetIsLastConnectPortSerial()
		{
			return _instOptions.GetIsHandheldThroughPCSerial();
		}
		#endregion

		#region Implementation of IHandheldConnectionStatus

		/// <summary>
		/// See <see cref="IHandheldDeviceManager.ActiveHandheldModel"/>
		/// </summary>
		public virtual EHandheldType ActiveHandheldModel
		{
			get { return _instOptions.GetHandheldModel(); }
			set
			{
				try
				{
					_instOptions.SetHandheldModel(value);
				}
				catch(Exception)
				{
					// We won't be able to read this back next time, but we've
					// set it for now
				}
			}
		}

		#endregion
		#region IHandheldDeviceEventListener implementation
		/// <summary>
		/// See <see cref="IHandheldDeviceEventListener.HandheldMeasurementStartNotificationSupported"/>
		/// </summary>
		public virtual bool HandheldMeasurementStartNotificationSupported
		{
			get
			{
				// With no device, support is inferred from the saved model, and only SpectroEye
				// counts.
				return (_device != null)
				       	? _device.HandheldMeasurementStartNotificationSupported
				       	: ActiveHandheldModel == EHandheldType.SpectroEye;
			}
		}

		/// <summary>
		/// See
		/// <see cref="IHandheldDeviceEventListener.
		/// AddHandheldMeasurementStartListener"/>
		/// </summary> 
		public virtual void AddHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			// Handlers are kept in a multicast delegate so they can be replayed onto each new
			// device. Adding null changes nothing.
			_handheldMeasurementStartListeners += handler;
			if (_device != null)
			{
				_device.AddHandheldMeasurementStartListener(handler);
			}
		}

		/// <summary>
		/// See
		/// <see cref="IHandheldDeviceEventListener.RemoveHandheldMeasurementStartListener"/>
		/// </summary> 
		public void RemoveHandheldMeasurementStartListener(GenericEventHandler handler)
		{
			// The -= operator removes only the last matching occurrence.
			_handheldMeasurementStartListeners -= handler;
			if (_device != null)
			{
				_device.RemoveHandheldMeasurementStartListener(handler);
			}
		}

		/// <summary>
		/// See
		/// <see cref="IHandheldDeviceEventListener.RemoveAllHandheldMeasurementStartListeners"/>
		/// </summary> 
		public virtual void RemoveAllHandheldMeasurementStartListeners()
		{
			if (_device != null)
			{
				_device.RemoveAllHandheldMeasurementStartListeners();
			}
		}

		/// <summary>
		/// See
		/// <see cref="IHandheldDeviceEventListener.BroadcastHandheldMeasurementStart"/>
		/// </summary> 
		public virtual void BroadcastHandheldMeasurementStart()
		{
			if (_device != null)
			{
				_device.BroadcastHandheldMeasurementStart();
			}
		}

		/// <summary>
		/// Add all listeners stored in the measurement start delegate list to the device
		/// 
		/// See <see cref="IHandheldDeviceEventListener.AddAllStoredMeasurementStartListeners"/>
		/// </summary>
		public virtual void AddAllStoredMeasurementStartListeners()
		{
			if (_device != null)
			{
				// Clearing first keeps stored handlers from being attached twice.
				RemoveAllHandheldMeasurementStartListeners();
				if (null != _handheldMeasurementStartListeners)
				{
					// Handlers are replayed in the order they were added.
					Delegate[] dels = _handheldMeasurementStartListeners.GetInvocationList();
					GenericEventHandler del;
					foreach(Delegate d in dels)
					{
						del = d as GenericEventHandler;
						_device.AddHandheldMeasurementStartListener(del);
					}
				}
			}
		}
		#endregion
	}
}
