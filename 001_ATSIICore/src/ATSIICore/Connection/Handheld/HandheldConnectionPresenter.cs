/*
 * Drives the handheld-connection dialog. It reads the saved connection settings from the model
 * into the view, then reacts to view events by updating the model, starting connect or calibrate
 * work, and re-enabling controls. Two modes share the dialog: when the model reports an Aries
 * active handheld, the user chooses USB or Bluetooth; otherwise the user chooses
 * through-instrument or a serial COM port. Connect and Aries calibration run through
 * ShowWaitDialog with small ILongTask classes that cast their argument back to the model. After
 * each connect or disconnect attempt, button states are recomputed from the model's
 * IsDeviceConnected rather than from whether the call threw.
 */
using System;
using GenericGUI;
using Handheld;
using AlraLio.Utility;

namespace ATSIICore.Connection.Handheld
{
	public class HandheldConnectionPresenter
	{
		private readonly IHandheldConnectionView		_view;
		private readonly IHandheldConnectionModel		_model;
		private readonly IShowerWait					_shower;
		private readonly IHandheldCalSpaceNagShower		_handheldCalSpaceNagShower;
		private readonly IHandheldCalibrate				_calibrateModel;
		/// <summary>
		/// Number of COM ports last read by UpdateComPorts; OnThroughSerialPort uses it to decide
		/// whether index 0 may be selected.
		/// </summary>
		private int                                 _iComPortCount;
				
		public HandheldConnectionPresenter(IHandheldConnectionView			view, 
											IHandheldConnectionModel			model, 			
											IHandheldCalibrate				calibrateModel,						
											IShowerWait						shower,
											IHandheldCalSpaceNagShower		handheldCalSpaceNagShower)
		{
			if (view == null)
				throw new ArgumentNullException("view");
			if (model == null)
				throw new ArgumentNullException("model");
			if (calibrateModel == null)
				throw new ArgumentNullException("calibrateModel");
			if (shower == null)
				throw new ArgumentNullException("shower");
				
			_view = view;
			_model = model;
			_calibrateModel = calibrateModel;
			_shower = shower;
			_handheldCalSpaceNagShower = handheldCalSpaceNagShower;

			// InitView runs before AddListeners, so during setup no view handler is attached and
			// the model gets the COM port choice only through the direct OnComPortChanged calls
			// inside UpdateComPorts.
			InitView();
			AddListeners();
		}
		
		private void InitView() 
		{
			bool isAriesActiveHandheld = _model.IsAriesActiveHandheld();
			// The Aries branch sets up only the USB/Bluetooth controls; the legacy branch fills
			// the instrument name and COM port list, and picks a port only when serial is the
			// saved choice.
			if (isAriesActiveHandheld)
			{
				_view.ConnectThroughBluetoothUSBVisible = true;
				UpdateUSBConnectionView();
				UpdateActionButtons(_model.IsDeviceConnected);
			}
			else
			{
				_view.ConnectThroughBluetoothUSBVisible = false;
				bool bConnectedThroughInstrument = _model.GetConnectedThroughInstrument();
				UpdateThroughInstrumentEnabledState(bConnectedThroughInstrument);
				UpdateInstrumentName();
				UpdateComPorts(!bConnectedThroughInstrument);
				RefreshSerialWidgetsEnabled();
			}
		}

		private void UpdateUSBConnectionView()
		{
			UpdateConnectThroughUSBOrBluetoothState(_model.ConnectThroughUSB);
		}

		private void AddListeners()
		{
			_view.AddCloseHandler(new GenericEventHandler(OnClose));
			_view.AddThroughInstrumentHandler(new GenericEventHandler(OnThroughInstrument));
			_view.AddThroughSerialPortHandler(new GenericEventHandler(OnThroughSerialPort));
			_view.AddComPortChangedHandler(new GenericEventHandler(OnComPortChanged));
			_view.AddConnectHandler(new GenericEventHandler(OnConnect));
			_view.AddCalibrateHandler(new GenericEventHandler(OnCalibrate));
			_view.AddDisconnectHandler(new GenericEventHandler(OnDisconnect));
			_view.ConnectThroughUSBEvent += OnConnectThroughUSBOptionSelected;
			_view.ConnectThroughBluetoothEvent += OnConnectThroughBluetoothOptionSelected;
			_view.BluetoothDeviceSelectedEvent += OnBluetoothDeviceSelected;
		}

		private void OnClose()
		{
			try
			{
				_view.Close();
			}
			catch(Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}		
		}

		private void OnCalibrate()
		{
			try
			{
				if (_model.IsAriesActiveHandheld())
				{
					CalibrateAriesDevice();
				}
				else
				{
					CalibrateLegacyHandheldDevice();
				}
			}
			catch (Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
			finally
			{
				// Runs whether calibration succeeded or threw, so the calibrate button never stays
				// in its selected state.
				_view.SelectedCalibrateButton = false;
			}
			
		}

		private void CalibrateAriesDevice()
		{
			_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("AriesCalibrationInstructions"), ResourceBundleATSIICore.GetResourceBundle().GetString("Handheld Calibration"));
			_shower.ShowWaitDialog(new CalibrateInstrumentLongTask(), _calibrateModel, ResourceBundleATSIICore.GetResourceBundle().GetString("Calibrating Instrument"));
			// Reached only if ShowWaitDialog returns without throwing; an exception skips the
			// success message and OnCalibrate shows it instead.
			_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("Calibration was successfully completed."), ResourceBundleATSIICore.GetResourceBundle().GetString("Handheld Calibration"));
		}
		
		private void CalibrateLegacyHandheldDevice()
		{
			// Legacy calibration is started directly, without a wait dialog, and the user is then
			// pointed to the handheld's own screen for the remaining steps.
			_calibrateModel.CalibrateDevice();
			_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("Check your handheld and follow the instructions displayed."), ResourceBundleATSIICore.GetResourceBundle().GetString("Handheld Calibration"));
		}

		private void UpdateConnectThroughUSBOrBluetoothState(bool connectThroughUSB)
		{
			// The Bluetooth device list is refreshed in both branches; only the Bluetooth branch
			// restores the saved connection name from the model and enables the Bluetooth options.
			_view.SetAvailableBluetoothDevices(_model.GetAvailableBluetoothDevices());
			if (connectThroughUSB)
			{
				_view.ConnectThroughUSBSelected = true;
				_view.ConnectThroughBluetoothSelected = false;
				_view.BluetoothOptionsEnabled = false;
				UpdateConnectionButtonStatusForUSBSelected();
			}
			else
			{
				_view.ConnectThroughUSBSelected = false;
				_view.ConnectThroughBluetoothSelected = true;
				_view.SetAvailableBluetoothDevices(_model.GetAvailableBluetoothDevices());
				_view.BluetoothOptionsEnabled = true;
				_view.BluetoothConnectionName = _model.BluetoothConnectionName;
				UpdateConnectionButtonStatusForBluetoothSelected();
			}
		}

		private void UpdateThroughInstrumentEnabledState(bool bEnabledState)
		{
			// Through-instrument and serial widgets are exclusive: the instrument name controls
			// follow the flag and the COM port list follows its inverse.
			_view.EnabledInstrumentNameEdit		= bEnabledState;
			_view.EnabledInstrumentNameLabel	= bEnabledState;
			_view.EnabledSerialPortListBox		= !bEnabledState;
			_view.SelectedThroughInstrumentBtn	= bEnabledState;
			_view.SelectedThroughSerialPortBtn	= !bEnabledState;
		}

		private void UpdateInstrumentName()
		{
			_view.InstrumentName = _model.GetInstrumentName();
		}

		private void UpdateComPorts(bool bIsSerial)
		{			
			// The returned array must be non-null, since its Length is read. With ports
			// {"COM1","COM3"} and saved port "COM3", index 1 is selected and sent to the model; a
			// saved "COM5", null or empty port falls back to index 0; with no ports nothing is
			// selected. The match is an exact, case-sensitive comparison.
			var strComPortItems	= _model.GetAvailableComPorts();
			_iComPortCount		= strComPortItems.Length;
						
			_view.SetAvailableComPorts(strComPortItems);
			if (bIsSerial)
			{
				string strPort	= _model.LastConnectedPortName;
				bool bFound		= false;
				if (strPort != null && strPort != "")
				{
					for(int i=0; i<_iComPortCount; i++)
					{
						if(strComPortItems[i].Equals(strPort))
						{
							_view.SetSelectedComPortIndex(i);
							OnComPortChanged();
							bFound = true;
							break;
						}
					}
				}
				if (!bFound) 
				{
					if (_iComPortCount > 0) 
					{
						_view.SetSelectedComPortIndex(0);
						OnComPortChanged();
					}
				}
			}			
		}

		private void OnConnectThroughUSBOptionSelected()
		{
			try
			{
				// The model flag is set before the view refresh so later reads of
				// ConnectThroughUSB, such as in UpdateActionButtons, agree with the radio buttons.
				_model.ConnectThroughUSB = true;
				UpdateConnectThroughUSBOrBluetoothState(true);
			}
			catch(Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		private void OnConnectThroughBluetoothOptionSelected()
		{
			try
			{
				_model.ConnectThroughUSB = false;
				UpdateConnectThroughUSBOrBluetoothState(false);
			}
			catch (Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		private void OnBluetoothDeviceSelected()
		{
			try
			{
				// The connect button depends on the Bluetooth name currently in the view, so it is
				// re-evaluated on each selection.
				UpdateConnectionButtonStatusForBluetoothSelected();
			}
			catch(Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		private void UpdateConnectionButtonStatusForUSBSelected()
		{
			_view.EnabledConnectBtn = !_model.IsDeviceConnected;
		}

		private void UpdateConnectionButtonStatusForBluetoothSelected()
		{
			// For example, an empty name keeps Connect disabled even while no device is connected.
			_view.EnabledConnectBtn = !string.IsNullOrEmpty(_view.BluetoothConnectionName) && !_model.IsDeviceConnected;
		}

		private void OnThroughInstrument()
		{
			try
			{
				_model.SetConnectedThroughInstrument(true);
				// The view is refreshed from what the model reports back, not from the value just
				// passed in.
				UpdateThroughInstrumentEnabledState(_model.GetConnectedThroughInstrument());
			}
			catch(Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		private void OnThroughSerialPort()
		{
			try
			{
				_model.SetConnectedThroughInstrument(false);
				UpdateThroughInstrumentEnabledState(_model.GetConnectedThroughInstrument());
				// A stored index above -1 is put back into the view without calling
				// OnComPortChanged, because the model already holds it; otherwise the first port,
				// if there is one, is selected and sent to the model.
				int iComPortIndex = _model.GetSelectedPort();
				if (iComPortIndex > -1) 
				{
					_view.SetSelectedComPortIndex(iComPortIndex);
				}
				else 
				{
					if (_iComPortCount > 0) 
					{
						_view.SetSelectedComPortIndex(0);
						OnComPortChanged();
					}
				}
			}
			catch (Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		private void OnComPortChanged()
		{
			try
			{
				_model.SetSelectedComPort(_view.GetSelectedComPortIndex());
			}
			catch(Exception exc)
			{
				_shower.PopupErrorMessageBox(exc);
			}
		}

		/// <summary>
		/// Each long task casts the object given to ShowWaitDialog, so the caller must pass the
		/// matching model or the cast throws InvalidCastException.
		/// </summary>
		private class ConnectThroughInstrumentLongTask : ILongTask
		{
			public void DoTask(object obj)
			{
				var powerMeterModel = (IHandheldConnectionModel)obj;			
				powerMeterModel.ConnectThroughInstrument();
			}
		}
		private class CalibrateInstrumentLongTask : ILongTask
		{
			public void DoTask(object obj)
			{
				var handheldCalibrate = (IHandheldCalibrate)obj;
				handheldCalibrate.CalibrateDevice();
			}
		}

		private class ConnectThroughComPortLongTask : ILongTask
		{
			public void DoTask(object obj)
			{
				var powerMeterModel = (IHandheldConnectionModel)obj;			
				powerMeterModel.ConnectThroughComPort();
			}
		}

		private void OnConnect()
		{
			try
			{
				// There is no catch here: both helpers catch their own failures, and the finally
				// block recomputes Connect, Calibrate and Disconnect from the model's real
				// connection state.
				if(_model.IsAriesActiveHandheld())
				{
					ConnectUSBOrBluetoothHandheldDevice();
				}
				else
				{
					ConnectSerialHandheldDevice();
				}

			}
			finally 
			{
				UpdateActionButtons(_model.IsDeviceConnected);
			}

		}

		private void ConnectUSBOrBluetoothHandheldDevice()
		{
			try
			{
				bool connectUsing;
				// USB and Bluetooth both run ConnectThroughInstrumentLongTask. They differ in what
				// is copied to the model first, and only a USB connection closes the dialog.
				connectUsing = _model.ConnectThroughUSB;
				if (connectUsing)
				{
					_model.SetInstrumentName(_view.InstrumentName);
					_shower.ShowWaitDialog(new ConnectThroughInstrumentLongTask(), _model, ResourceBundleATSIICore.GetResourceBundle().GetString("Connecting to handheld instrument"));
					_view.Close();
				}
				else
				{
					_model.BluetoothConnectionName = _view.BluetoothConnectionName;
					_shower.ShowWaitDialog(new ConnectThroughInstrumentLongTask(), _model, ResourceBundleATSIICore.GetResourceBundle().GetString("Connecting to handheld instrument"));
				}
			}
			catch (MismatchedCalSpaceException mismatchedCalSpaceException)
			{
				// A calibration-space mismatch goes to the nag shower; the bare catch below turns
				// any other failure into one generic connection message.
				_handheldCalSpaceNagShower.HandleMismatchedCalSpaceException(mismatchedCalSpaceException);
			}
			catch 
			{
				_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to connect to handheld device. Please close any other application that might be using the device and try again."), ResourceBundleATSIICore.GetResourceBundle().GetString("Connection Failure"));
			}
			finally
			{
				_view.SelectedConnectButton = false;
			}
		}

		private void ConnectSerialHandheldDevice()
		{
			// Declared outside the try so the catch can read it; if GetConnectedThroughInstrument
			// throws, it stays false and the catch refreshes the COM ports as in serial mode.
			var connectedThroughInstrument=false;
			try
			{							
				connectedThroughInstrument = _model.GetConnectedThroughInstrument();
				if(connectedThroughInstrument)
				{	
					_model.SetInstrumentName(_view.InstrumentName);
					_shower.ShowWaitDialog(new ConnectThroughInstrumentLongTask(), _model, ResourceBundleATSIICore.GetResourceBundle().GetString("Connecting to handheld instrument"));
					_view.Close();			
				}
				else 
				{
					// A serial connect is attempted only when the model reports the selected port
					// as available; otherwise a port message is shown and the dialog stays open.
					if (_model.IsAvailablePort()) 
					{
						_shower.ShowWaitDialog(new ConnectThroughComPortLongTask(), _model, ResourceBundleATSIICore.GetResourceBundle().GetString("Connecting to handheld instrument"));
						_view.Close();						
					}
					else
					{
						_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("COM port either does not exist or is being used by another application. Please close any other application that might be using the port and try again. If the problem persists, try another port."), ResourceBundleATSIICore.GetResourceBundle().GetString("Connection Failure"));
					}
				}				
			}
			catch (MismatchedCalSpaceException mismatchedCalSpaceException)
			{
				_handheldCalSpaceNagShower.HandleMismatchedCalSpaceException(mismatchedCalSpaceException);
			}
			catch 
			{
				_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to connect to handheld device. Please close any other application that might be using the device and try again."), ResourceBundleATSIICore.GetResourceBundle().GetString("Connection Failure"));
				// After a failed connect the port list is read again and the selection is redone,
				// so it matches the ports present now.
				UpdateComPorts(!connectedThroughInstrument);
			}
			finally
			{
				_view.SelectedConnectButton = false;
				// RefreshSerialWidgetsEnabled also calls UpdateActionButtons, so the buttons
				// follow the model after every outcome.
				RefreshSerialWidgetsEnabled();
			}
		}

		private void OnDisconnect()
		{
			try
			{
				// The inner catch only reports the failure. The outer finally then recomputes the
				// buttons from IsDeviceConnected, so Disconnect stays enabled if the model still
				// reports a connection.
				try
				{
					_model.Disconnect();
				}
				catch
				{
					_shower.PopupMessageBoxWithTitle(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to disconnect from handheld device."), ResourceBundleATSIICore.GetResourceBundle().GetString("Disconnect Failure"));
				}
			}
			finally
			{
				_view.SelectedDisconnectButton = false;
				UpdateActionButtons(_model.IsDeviceConnected);
				RefreshSerialWidgetsEnabled();
			}			
		}

		private void RefreshSerialWidgetsEnabled()
		{
			bool isDeviceConnected = _model.IsDeviceConnected;
			UpdateActionButtons(isDeviceConnected);
			// While connected, only the option for the current connection stays enabled, so the
			// mode cannot be switched during a connection; once disconnected, both options are
			// enabled.
			if(isDeviceConnected)
			{
				bool bConnectedThroughInstrument = _model.GetConnectedThroughInstrument();					
				_view.SelectedThroughInstrumentEnabled	= bConnectedThroughInstrument;
				_view.SelectedThroughSerialEnabled		= !bConnectedThroughInstrument;
			}
			else
			{
				_view.SelectedThroughInstrumentEnabled	= true;
				_view.SelectedThroughSerialEnabled		= true;
			}
		}
		/// <param name="bConnectedState">Open port = true; Close port = false</param>
		private void UpdateActionButtons(bool bConnectedState)
		{
			_view.EnabledConnectBtn		= !bConnectedState;
			// Some handhelds are read-only.
			//     Therefore they don't support calibration.
			_view.EnabledCalibrateBtn	= bConnectedState && _calibrateModel.CalibrationSupported;
			_view.EnabledDisconnectBtn	= bConnectedState;
			// For an Aries device on Bluetooth the connect button is recomputed with the Bluetooth
			// rule. For example, when disconnected with an empty name, the line above first sets
			// it to true and this call sets it back to false.
			if (_model.IsAriesActiveHandheld()
			    && !_model.ConnectThroughUSB)
			{
				UpdateConnectionButtonStatusForBluetoothSelected();	
			}
		}
	}
}
