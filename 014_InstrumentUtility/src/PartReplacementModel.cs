using System;
using System.Threading;
using System.Timers;
using ATSIICore;
using ATSIICore.Measurement.Capricorn;
using AlraLio.Utility;

namespace InstrumentUtility
{
    /// <summary>
    /// Shared part of the head and lamp replacement models: walks the steps from the first (0) to
    /// the last, disconnects and reconnects the device, and runs the new part's calibration while
    /// the timer reports progress. Each model gives its calibration command and its events.
    /// </summary>
    public abstract class PartReplacementModel
    {
        public event GenericEventHandler ReconnectDeviceCompletedEvent;
        public event GenericEventHandler ReconnectDeviceFailedEvent;

        private readonly IThrowableConnectionModel connectionModel;
        private readonly ICapricornCommandFactory commandFactory;
        private readonly ICapricornIO capricornIO;
        private readonly IErrorChecker errorChecker;
        private readonly ITimer timer;
        private readonly int lastStep;
        private int currentStep;
        private int progress;

        protected PartReplacementModel(IThrowableConnectionModel connectionModel, ICapricornCommandFactory commandFactory, ICapricornIO capricornIO, IErrorChecker errorChecker, ITimer timer, int timerInterval, int lastStep)
        {
            this.connectionModel = connectionModel;
            this.commandFactory = commandFactory;
            this.capricornIO = capricornIO;
            this.errorChecker = errorChecker;
            this.timer = timer;
            this.lastStep = lastStep;
            timer.Interval = timerInterval;
            timer.AutoReset = true;
            timer.Elapsed += OnProgressUpdated;
            InitializeProcedure();
        }

        /// <summary>
        /// The calibration command of the replaced part.
        /// </summary>
        protected abstract byte[] GetCalibrationCommand(ICapricornCommandFactory commandFactory);

        protected abstract void FireCalibrationCompletedEvent();

        protected abstract void FireCalibrationErrorEvent();

        protected abstract void FireCalibrationProgressEvent(int progress);

        private void OnProgressUpdated(object sender, ElapsedEventArgs e)
        {
            progress++;
            FireCalibrationProgressEvent(progress);
        }

        /// <summary>
        /// The current step's number in the model's step enum.
        /// </summary>
        protected int CurrentStepNumber
        {
            get { return currentStep; }
        }

        public void InitializeProcedure()
        {
            currentStep = 0;
        }

        public void IncrementStep()
        {
            currentStep = Math.Min(currentStep + 1, lastStep);
        }

        public void DecrementStep()
        {
            currentStep = Math.Max(currentStep - 1, 0);
        }

        protected void PerformCalibration()
        {
            Thread thread = new Thread(DoCalibration);
            thread.Start();
        }

        private void DoCalibration()
        {
            progress = 0;
            timer.Start();
            try
            {
                SendResult result = capricornIO.SendAndReceive(commandFactory.ConfigureMeasurement);
                if (errorChecker.HasError(result))
                {
                    timer.Stop();
                    FireCalibrationErrorEvent();
                    return;
                }

                result = capricornIO.SendAndReceive(GetCalibrationCommand(commandFactory), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 300000);
                if (errorChecker.HasError(result))
                {
                    timer.Stop();
                    FireCalibrationErrorEvent();
                    return;
                }

                // The status query's reply is not checked.
                capricornIO.SendAndReceive(commandFactory.CreateGenericCommandBytes("0100ST"), CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 5000);

                timer.Stop();
                FireCalibrationCompletedEvent();
            }
            catch
            {
                timer.Stop();
                FireCalibrationErrorEvent();
            }
        }

        public void PerformReconnectDevice()
        {
            Thread thread = new Thread(DoReconnectDevice);
            thread.Start();
        }

        private void DoReconnectDevice()
        {
            try
            {
                connectionModel.ConnectAndThrowIfFail();
            }
            catch
            {
                GenericEventHandlerHelper.FireEvent(ReconnectDeviceFailedEvent);
                return;
            }
            GenericEventHandlerHelper.FireEvent(ReconnectDeviceCompletedEvent);
        }

        public void DisconnectDevice()
        {
            Thread thread = new Thread(DoDisconnectDevice);
            thread.Start();
        }

        private void DoDisconnectDevice()
        {
            try
            {
                connectionModel.Disconnect();
            }
            catch
            {
                // The device is unplugged already; a failed disconnect changes nothing.
            }
        }

        /// <summary>
        /// An unplugged device cannot answer the serial number query, so an error or an exception
        /// means it is disconnected.
        /// </summary>
        public bool VerifyDeviceDisconnected()
        {
            try
            {
                SendResult result = capricornIO.SendAndReceive(commandFactory.SerialNumberCommand, CapricornInstrumentConnectionWrapper.DEFAULT_RESPONSE_SIZE, 1000);
                return errorChecker.HasError(result);
            }
            catch
            {
                return true;
            }
        }
    }
}
