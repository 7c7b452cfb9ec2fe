/*
 * Measures a display through a device while a mobile calibration session shows each target color.
 * For each target RGB value, DoWork sends the color to the session, issues a "Measure" device
 * command and blocks until the response callback converts the measurement and releases the wait.
 * Configure must be called first, because PrepareForRun reads the device's mode. PrepareForRun
 * also resets the collected colors and the failure flag. CompleteWork restores the device mode and
 * unlocks it, and raises MeasurementComplete only when no failure was flagged. Failures raise
 * MeasurementFailed through the delegate helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using MobileCommunications;
using WelroLio.Core;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Device;
using WelroLio.Core.Interop;
using WelroLio.Core.TaskProcessing;
using WelroLio.Core.Utility;
using AlraLio.DeviceServices;

namespace PrilaRo.Core.Mobile
{
    public class MobileDisplayMeasurementWorker : BackgroundWorkerBase, IMobileDisplayMeasurementWorker
    {
        /// <summary>
        /// Serializes device response callbacks, so conversions and list appends do not overlap.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// An auto-reset event pairs one Set from the callback with one WaitOne in the loop, one
        /// per measurement command.
        /// </summary>
        private readonly AutoResetEvent _measurementWait = new AutoResetEvent(false);
        private readonly IPrismWrapper _prismWrapper;
        private readonly IMeasurementSetToColorConverter _measurementSetToColorConverter;
        private readonly IDeviceCenter _deviceCenter;
        private readonly IDeviceFactory _deviceFactory;
        private readonly IDeviceResponseChecker _deviceResponseChecker;
        private readonly ILogger _logger;

        private IMobileZenviraDisplayCalibrationSession _mobileCalibrationSession;
        private IDevice _device;
        private List<IColor> _measuredColors;
        /// <summary>
        /// Set by either the send loop or the response callback. The loop checks it after each
        /// wait, and CompleteWork uses it to decide whether to report results.
        /// </summary>
        private bool _measurementFailed;
        private DeviceModes _previousDeviceMode;

        // Events.
        public event Action<IList<IColor>> MeasurementComplete;
        public event Action MeasurementFailed;

        public MobileDisplayMeasurementWorker(IDelegateHelper delegateHelper, IPrismWrapper prismWrapper, 
                IMeasurementSetToColorConverter measurementSetToColorConverter, 
                IDeviceCenter deviceCenter, 
                IDeviceFactory deviceFactory, 
                IDeviceResponseChecker deviceResponseChecker,
                ILogger logger)
            : base(delegateHelper)
        {
            _prismWrapper = prismWrapper;
            _measurementSetToColorConverter = measurementSetToColorConverter;
            _deviceCenter = deviceCenter;
            _deviceFactory = deviceFactory;
            _deviceResponseChecker = deviceResponseChecker;
            _logger = logger;
        }

        public void Configure(IMobileZenviraDisplayCalibrationSession mobileCalibrationSession, IDevice device)
        {
            _mobileCalibrationSession = mobileCalibrationSession;
            _device = device;
        }
        
        protected override void PrepareForRun()
        {
            _measuredColors = new List<IColor>();
            _measurementFailed = false;
            // Saved so that CompleteWork can put the device back the way it found it.
            _previousDeviceMode = _device.CurrentMode;
        }

        protected override void DoWork(DoWorkEventArgs e)
        {
            // Prepare the measurement setup.
            _device.IsLocked = true;
            // The device is locked and switched to measurement mode for the whole run.
            // CompleteWork undoes both.
            _device.CurrentMode = DeviceModes.MeasurementWindow;

            // Get the display RGB color targets.
            var targetColors = _prismWrapper.GetDisplayTargetRgbValues();
            foreach (var targetColor in targetColors)
            {
                // Cancellation is checked only before each target, not while waiting for a
                // response.
                if (CheckCancellation(e)) break;

                // Each target is expected to hold R, G and B at indexes 0 to 2, cast to bytes.
                if (!_mobileCalibrationSession.SendColor((byte) targetColor[0], (byte) targetColor[1], (byte) targetColor[2]))
                {
                    _logger.Error("Unable to send RGB color to mobile cal session, aborting measurement.");
                    FireMeasurementFailed();
                    break;
                }

                // Send the measurement command
                using (var command = _deviceFactory.CreateCommandWrapper("Measure"))
                {
                    // If the send fails, no response will arrive, so the loop breaks before
                    // reaching the wait.
                    if (!_deviceCenter.SendCommand(_device, command, new Action<IXRDeviceCommandResponseWrapper>(OnMeasurementResponseReceived), CommandCompletedDelegateTypes.MeasurementCompleted))
                    {
                        _logger.ErrorFormat("Unable to send device command [{0}], aborting measurement.", command.Name);
                        FireMeasurementFailed();
                        break;
                    }
                }
                // Waits with no timeout until OnMeasurementResponseReceived calls Set.
                _measurementWait.WaitOne();
                // A failure flagged by the callback stops the run before the next target color is
                // sent.
                if (_measurementFailed) break;
            }
        }

        private void FireMeasurementFailed()
        {
            _measurementFailed = true;
            // Queued asynchronously, so the worker thread does not wait on subscribers.
            _delegateHelper.BeginInvoke(MeasurementFailed);
        }

        private void OnMeasurementResponseReceived(IXRDeviceCommandResponseWrapper response)
        {
            lock (_lockObject)
            {
                try
                {
                    if (!_deviceResponseChecker.IsResponseSuccess(response))
                    {
                        // A failed measurement is logged and sets the failure flag, so the run
                        // does not complete with fewer colors than targets.
                        if (response != null) _logger.ErrorFormat("Unable to process measurement set because of command error [{0}].", response.ErrorCodeString);
                        FireMeasurementFailed();
                        return;
                    }

                    using (var measurementSetWrapper = response.CopyMeasurementSetWrapper())
                    {
                        if (measurementSetWrapper == null)
                        {
                            _logger.Error("Unable to process a null received measurement set.");
                            // A null set is logged and skipped without setting the failure flag,
                            // so the run continues to the next target.
                            return;
                        }

                        // The converted colors are appended in the order the targets were sent.
                        var measuredData = _measurementSetToColorConverter.Convert(measurementSetWrapper, _device.ModelNumber, false, MeasurementUVFilters.None);
                        _measuredColors.AddRange(measuredData);
                    }
                }
                finally
                {
                    // The wait is released on every path, even on failure, so the loop never
                    // hangs on a bad response.
                    _measurementWait.Set();
                }
            }
        }

        protected override void CompleteWork()
        {
            // The mode is restored before the device is unlocked.
            _device.CurrentMode = _previousDeviceMode;
            _device.IsLocked = false;

            // Raised synchronously through Invoke, and only when no failure was flagged, with the
            // colors collected in this run.
            if (!_measurementFailed) _delegateHelper.Invoke(MeasurementComplete, _measuredColors);
        }
    }
}
