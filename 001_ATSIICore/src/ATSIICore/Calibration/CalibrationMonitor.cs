using ATSIICore.Measurement;
using ATSIICore.Util;
using GenericGUI;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using AlraLio.Utility.Timer;

namespace ATSIICore.Calibration
{
	/// <summary>
	/// CalibrationMonitor coordinates between monitoring for expired calibration,
	/// and triggering new calibration events, that come from either automatic
	/// monitoring, or manual triggers.
	/// </summary>
	public class CalibrationMonitor : ICalibrationChecker
	{
		private ActionReminderTimer m_calReminder;
		private readonly ShowerWaitDialog m_shower;
		private readonly INeedToCalibrateDialogShower m_needToCalibrateDialogShower;

		/// <summary>
		/// Calibrator to use to monitor measure calibration.
		/// </summary>
		private readonly ICalibrate m_instrumentCalibrator;
		
		/// <summary>
		/// True if a new job requires calibration at the next check.
		/// </summary>
		private bool m_bIsNewJob;

		/// <summary>
		/// True if the legacy behavior is enabled which requires the instrument
		/// is calibrated at the start of each new job.
		/// </summary>
		private readonly bool m_bCalibrateOnNewJob;

		/// <summary>
		/// Access to connection state to see if instrument is online.
		/// </summary>
		private readonly IReconnectConnection m_ethernetConnection;

		/// <summary>
		/// Number of times the operator has snoozed past this Calibration Event.
		/// </summary>
		private int m_numOfSnooze;

		/// <summary>
		/// Uses default TestableApplicationOptions; the other overload lets tests supply their own.
		/// </summary>
		public CalibrationMonitor(
			ICalibrate instrumentCalibrator, 
			IReconnectConnection reconnectConnection, 
			ShowerWaitDialog shower,
			bool bCalibrateOnNewJob, 
			ILEDController ledController, 
			ICapricornMeasurementMode measurementMode,
			PressToolOptionsFromIniFile pressToolOptionsFromINIFile,
			INeedToCalibrateDialogShower needToCalibrateDialogShower)
			: this(instrumentCalibrator, reconnectConnection, shower, bCalibrateOnNewJob, new TestableApplicationOptions(), ledController, measurementMode, pressToolOptionsFromINIFile, needToCalibrateDialogShower)
		{
		}

		public CalibrationMonitor(
			ICalibrate instrumentCalibrator, 
			IReconnectConnection reconnectConnection, 
			ShowerWaitDialog shower,
			bool bCalibrateOnNewJob, 
			TestableApplicationOptions testableApplicationOptions, 
			ILEDController ledController, 
			ICapricornMeasurementMode measurementMode,
			PressToolOptionsFromIniFile pressToolOptionsFromINIFile,
			INeedToCalibrateDialogShower needToCalibrateDialogShower
			)
		{
			// Only the calibrator and shower are checked here. The options from the ini file are
			// used at once below, so a null there fails in this constructor.
			if (instrumentCalibrator == null)
			{
				throw new ArgumentNullException("instrumentCalibrator");
			}

			if (shower == null)
			{
				throw new ArgumentNullException("shower");
			}

			m_bCalibrateOnNewJob = bCalibrateOnNewJob;
			_testableApplicationOptions = testableApplicationOptions;
			_ledController = ledController;
			_measurementMode = measurementMode;
			_pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;

			m_instrumentCalibrator = instrumentCalibrator;
			m_ethernetConnection = reconnectConnection;
			m_shower = shower;
			// The reminder interval and snooze length both come from the ini options.
			m_calReminder = new ActionReminderTimer(
				_pressToolOptionsFromINIFile.GetCalIntervalMinutes(), _pressToolOptionsFromINIFile.GetCalSnooze());

			m_needToCalibrateDialogShower = needToCalibrateDialogShower;

			// Any successful calibration, including one started outside this class, ends an active
			// snooze. The snooze count is left unchanged here.
			m_instrumentCalibrator.CalibrationSucceeded += ClearCalibrarionSnooze;
		}

		private void ClearCalibrarionSnooze()
		{
			m_calReminder.TurnOffSnooze();
		}

		/// <summary>
		/// Constructor for unit tests.
		/// </summary>
		protected CalibrationMonitor()
		{
		}

		/// <summary>
		/// Respond to a new job event.  If configured for legacy behavior,
		/// flag the calibration monitor to perform calibration at first 
		/// opportunity.
		/// </summary>
		public void OnNewJob()
		{
			// With the new-job option off, new jobs never force a prompt and only the timer does.
			if (m_bCalibrateOnNewJob)
			{
				m_bIsNewJob = true;
			}
		}

		/// <summary>
		/// Performs check to see if calibration is needed.  If so, prompt
		/// operator to determine decision to calibrate, snooze warning, or
		/// cancel measurement.
		/// </summary>
		/// <returns>
		/// True if we can continue with measurements, else false to abort.
		/// </returns>
		public virtual bool CheckForCalibration()
		{
			// Get last recorded calibration time from calibrator
			DateTime lastCalibratedTime = m_instrumentCalibrator.GetLastCalibratedTime();

			// Ignore calibration events unless we're connected to an instrument.
			if (!m_ethernetConnection.IsConnected())
			{
				return true;
			}

			// Is it time to do a calibration?
			if (m_bIsNewJob || m_calReminder.IsItTimeForAction(DateTime.Now, lastCalibratedTime))
			{
				// Cleared before the dialog so a cancel does not prompt again at once just for the
				// new job; after that only the timer can ask again.
				m_bIsNewJob = false;

				ECalibrationAction calChoice = m_needToCalibrateDialogShower.PopUpCalibrationDialog(lastCalibratedTime, m_numOfSnooze);

				// Perform a calibration
				if (calChoice == ECalibrationAction.CALIBRATE)
				{
					// The station button mode is changed only while calibrating; the finally block
					// puts it back on every path, including an early return or an exception.
					EStationButtonMode oldMode = _measurementMode.StationButtonMode;

					try
					{
						_measurementMode.StationButtonMode = EStationButtonMode.CALIBRATE;

						// If setup fails, the calibration is skipped and the measurement is still
						// stopped.
						if (!m_instrumentCalibrator.SetupCalibration())
						{
							return false;
						}

						CalibrationLongTask calLongTask = new CalibrationLongTask();

						// The shower runs calLongTask with this monitor as its argument, and
						// DoTask casts that argument back to CalibrationMonitor.
						m_shower.ShowWaitDialog(
							calLongTask,
							this,
							ResourceBundleATSIICore.GetResourceBundle().GetString("Calibrating"));

						if (calLongTask.IsCalibrationSuccess())
						{
							if (_testableApplicationOptions.IsCapricorn)
							{
								Image imgClose = GetCloseCalibrationTileImage();
								m_shower.PopupMessageBoxWithImage(ResourceBundleATSIICore.GetResourceBundle().GetString("Calibration was successfully completed. To protect the calibration plaque, please position the calibration plaque protective cover back in place."), ResourceBundleATSIICore.GetResourceBundle().GetString("Calibration"), imgClose);
							}
							else
							{
								m_shower.PopupMessageBox(ResourceBundleATSIICore.GetResourceBundle().GetString("Calibration Success."));
							}
						}
						else
						{
							// The error LED state lasts only while the failure message is shown,
							// then the default state comes back.
							_ledController.SetCalibrationErrorState();
							m_shower.PopupMessageBox(ResourceBundleATSIICore.GetResourceBundle().GetString("Calibration Failed.  Please verify calibration plaque is clean and try again."));
							_ledController.SetDefaultState();
						}
					}
					finally
					{
						_measurementMode.StationButtonMode = oldMode;
					}

					return false;
				}
					// Snooze dialog for another period and continue with measurement.
				else if (calChoice == ECalibrationAction.SCAN)
				{
					StartSnooze();
					return true;
				}

				// No Snooze and no calibration: Cancel measurement.
				return false;
			}

			// No calibration needed.
			return true;
		}

		/// <summary>
		/// Returns null when the resource is missing; the stream is not disposed, since the image
		/// read from it may still need it.
		/// </summary>
		static private Image GetCloseCalibrationTileImage()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream midiStream = assembly.GetManifestResourceStream("ATSIICore.TileClosed.png");
			Image imgClose = null;
			if (null != midiStream)
			{
				imgClose = Image.FromStream(midiStream);
			}
			return imgClose;
		}

		/// <summary>
		/// The snooze starts at the current time and raises the count shown on the next prompt.
		/// </summary>
		private void StartSnooze()
		{
			// Calibraration snoozed
			m_calReminder.SetSnooze(DateTime.Now);
			m_numOfSnooze++;
		}

		private void ResetCalibrationReminder()
		{
			// Reset any snoozing
			m_calReminder.TurnOffSnooze();
			m_numOfSnooze = 0;
		}

		/// <summary>
		/// Calibrates the instrument and resets the calibration reminder on success.
		/// </summary>
		/// <returns>True if the calibration succeeded.</returns>
		public bool Calibrate()
		{
			// Only a success clears the snooze and the count; after a failure the reminder stays
			// where it was.
			if (m_instrumentCalibrator.Calibrate())
			{
				ResetCalibrationReminder();
				return true;
			}

			return false;
		}

		/// <summary>
		/// CalibrationLongTask is a way to execute the calibration as
		/// a ILongTask as required by the Shower.
		/// </summary>
		private class CalibrationLongTask : ILongTask
		{
			/// <summary>
			/// Storage to hold whether calibration succeeded.
			/// </summary>
			private bool m_bCalSuccess;

			/// <summary>
			/// Execute Calibration with CalibrationMonitor.
			/// </summary>
			/// <param name="obj">
			/// An instance of CalibrationMonitor.  If something else, is passed,
			/// then this method will throw an exception.
			/// </param>
			public void DoTask(object obj)
			{
				CalibrationMonitor calMonitor = (CalibrationMonitor)obj;

				m_bCalSuccess = calMonitor.Calibrate();
			}

			/// <summary>
			/// True if the calibration was a success.  This should be called
			/// after DoTask() has given the shower a chance to run the calibration.
			/// </summary>
			/// <returns>True if the calibration succeeded.</returns>
			public bool IsCalibrationSuccess()
			{
				return m_bCalSuccess;
			}
		}

		private readonly TestableApplicationOptions _testableApplicationOptions;
		private readonly ILEDController _ledController;
		private readonly ICapricornMeasurementMode _measurementMode;
		private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
	}
}
