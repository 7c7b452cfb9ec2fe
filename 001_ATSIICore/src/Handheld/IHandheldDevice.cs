/*
 * Declares the interfaces for a handheld measuring device and for the manager that owns it.
 * Listeners receive EventHandheld objects through HandheldDelegate, and raw reflectance bytes are
 * pushed to them through BroadcastBytes together with a cal space type. Separate listener lists
 * carry measurement-start notices (GenericEventHandler) and errors (ErrorEventHandler).
 * IHandheldDeviceManager is assembled from four small interfaces for connection, status, listeners
 * and calibration, and adds setup and configuration calls. IHandheldEventHelper wires a listener
 * in one call from the UI, options and INI objects it is given.
 */
using System;

using AlraLio.Utility;
using AlraLio.ColorEnumerations;

using ATSIICore;
using ATSIICore.Util;

namespace Handheld
{
	#region Enumerations

	/// <summary>
	/// The enumeration is used to specify the actual filter type of connected CXI device.
	/// </summary>
	public enum ActualFilterType
	{
		NONE,
		D65,
		POLARIZED,
		INVALID
	};

	#endregion Enumerations

	#region Delegates

	/// <summary>
	/// delegate HandheldDelegate
	/// </summary>
	public delegate bool HandheldDelegate( EventHandheld e );

	/// <summary>
	/// delegate ErrorEventHandler
	/// </summary>
	public delegate void ErrorEventHandler(Exception ex);

	#endregion Delegates

	#region Handheld Interface Definitions

	/// <summary>
	/// IHandheldDevice repeats several member signatures of the manager interfaces, so one class
	/// can implement both with a single public method for each.
	/// </summary>
	public interface IHandheldDevice : IDisposable
	{
		#region IHandheldConnectDisconnect

		string GetPort();

		void Disconnect();

		#endregion

		#region IHandheldDeviceEventListener that IS NOT broadcast controlled

		void AddHandheldListener(HandheldDelegate del);

		void RemoveHandheldListener(HandheldDelegate del);

		void RemoveAllListeners();
		
		/// <summary>
		/// Takes two byte arrays, one for plain and one for polarized reflectance, along with the
		/// cal space type to read them in.
		/// </summary>
		void BroadcastBytes( byte[] reflBytes, byte[] polarizedReflBytes, ECalSpaceType calSpaceType );

		#endregion

		#region IHandheldCalibrate

		bool CalibrationSupported { get; }

		void Calibrate();

		#endregion

		#region IHandheldDeviceMeasurementStartNotifier

		/// <summary>
		/// Callers can read this flag before registering start listeners, since not every device
		/// must support start notices.
		/// </summary>
		bool HandheldMeasurementStartNotificationSupported { get; }

		void AddHandheldMeasurementStartListener( AlraLio.Utility.GenericEventHandler handler );

		void RemoveHandheldMeasurementStartListener( AlraLio.Utility.GenericEventHandler handler );

		void RemoveAllHandheldMeasurementStartListeners();

		void BroadcastHandheldMeasurementStart();
		
		#endregion

		ECalSpaceType GetDeviceCalSpaceType();

		void AddErrorEventReceivedHandler(ErrorEventHandler handler);
}

	#endregion



	#region Multiple-Interface Definitions

	public interface IHandheldConnectDisconnect
	{
		void ConfigureDevice( string portStr, bool bIsSerial );
		
		bool GetIsLastConnectPortSerial();

		string GetLastConnectedPort( bool bIsSerial );

		/// <summary>
		/// IHandheldDevice has a Disconnect with the same signature, so a class that implements
		/// both interfaces satisfies both with one public method.
		/// </summary>
		void Disconnect();
	}



	public interface IHandheldConnectionStatus
	{
		bool IsDeviceConnected { get; }

		bool IsDensityOnlyDevice { get; }
	}

	public interface IHandheldDeviceEventListener
	{
		void AddHandheldListener(HandheldDelegate del);

		void RemoveHandheldListener(HandheldDelegate del);
		
		void AddHandheldErrorListener(ErrorEventHandler handheldErrorListener);

		/// <summary>
		/// Re-adds listeners the manager has kept, which lets them survive a device being removed
		/// and connected again.
		/// </summary>
		void AddAllStoredListeners();

		void RemoveAllDeviceListeners();
	}

	public interface IHandheldCalibrate
	{
		bool CalibrationSupported { get; }

		/// <summary>
		/// Calibrates the device.
		/// </summary>
		void CalibrateDevice();
	}

	#endregion



	#region Interface Definitions

	/// <summary>
	/// IHandheldDeviceManager
	/// </summary>
	public interface IHandheldDeviceManager: 
		IHandheldConnectDisconnect,
		IHandheldConnectionStatus, 
		IHandheldDeviceEventListener,
		IHandheldCalibrate
	{
		/// <summary>
		/// determine whether we are in virtual mode
		/// </summary>
		bool IsVirtualMode();

		/// <summary>
		/// Matches IHandheldDevice.BroadcastBytes exactly, so the manager can pass data straight
		/// through to the same kind of listeners.
		/// </summary>
		void BroadcastBytes( byte[] reflBytes, byte[] polarizedReflBytes, ECalSpaceType calSpaceType );

		void SetInstrumentOptions(IInstrumentOptions instrumentOptions);

		void SetCurrentSystemCalSpaceType(ICurrentSystemCalSpaceType currentSystemCalSpaceType);

		EHandheldType ActiveHandheldModel { get; set; }


		#region Methods

		void Initialize();

		void RemoveDevice();

		void AutoConfigureDevice();

		void StoreLastConnectedPort(string strPort, bool bIsSerial);

		bool IsHandheldEnabled();
		#endregion

		#region IHandheldDeviceMeasurementStartNotifier

		bool HandheldMeasurementStartNotificationSupported { get; }

		void AddHandheldMeasurementStartListener( AlraLio.Utility.GenericEventHandler handler );

		void RemoveHandheldMeasurementStartListener( AlraLio.Utility.GenericEventHandler handler );

		void RemoveAllHandheldMeasurementStartListeners();

		void BroadcastHandheldMeasurementStart();

		/// <summary>
		/// Works like AddAllStoredListeners, but for the separate list of measurement-start
		/// handlers.
		/// </summary>
		void AddAllStoredMeasurementStartListeners();
		
		#endregion
	}

	/// <summary>
	/// IHandheldEventHelper
	/// </summary>
	public interface IHandheldEventHelper
	{
		/// <summary>
		/// Takes the listener, the error handler, a parent window for start messages, a key
		/// pass-through, instrument options, the cal space source and the INI file, so all of these
		/// must exist before the call.
		/// </summary>
		void ConfigureHandheldListener( 
			HandheldDelegate handheldListener,
			ErrorEventHandler handheldErrorListener,
			System.Windows.Forms.IWin32Window handheldStartMessageParentDialog,
			AlraLio.UI.Scalable.Form.IKeyCallThrough keyCallThrough,
			ATSIICore.Util.InstrumentOptions instrumentOptions,
			ICurrentSystemCalSpaceType currentSystemCalSpaceType,
			ATS2IniFile ats2INIFile);
		
		void RemoveHandheldListener( HandheldDelegate handheldDelegate );
	}

	#endregion
}
