using System;

using ATSIICore.Measurement.Capricorn;

using AlraLio.UI;
using AlraLio.Utility;

namespace InstrumentUtility.LaserAlignment
{
    /// <summary>
    /// Laser alignment view model
    /// </summary>
    public class LaserAlignmentModel : ILaserAlignmentModel
    {
        #region Private Variables

        private readonly ICapricornCommandFactory capricornCommandFactory;

        private readonly ICapricornIO capricornIO;

        private readonly IErrorChecker errorChecker;

        private ELaserAlignmentStep currentStep;

        #endregion

        #region Events

        /// <summary>
        /// Event to indicate turning on laser failed
        /// </summary>
        public event GenericEventHandler TurnOnLaserFailedEvent;

        /// <summary>
        /// Event to indicate turning off laser failed
        /// </summary>
        public event GenericEventHandler TurnOffLaserFailedEvent;

        /// <summary>
        /// Event to indicate turning on laser completed
        /// </summary>
        public event GenericEventHandler TurnOnLaserCompletedEvent;

        /// <summary>
        /// Event to indicate turning off laser completed
        /// </summary>
        public event GenericEventHandler TurnOffLaserCompletedEvent;

        #endregion

        /// <summary>
        /// Constructor for a laser alignment view model
        /// </summary>
        /// <param name="capricornCommandFactory">
        /// an instance that allows commands to be sent to Capricorn
        /// </param>
        /// <param name="capricornIO">
        ///  To communicate with capricorn, send commands and receive replies from the capricorn device
        /// </param>
        /// <param name="errorChecker">
        /// checks for errors returned by capricorn after sending commands
        /// </param>
        public LaserAlignmentModel(ICapricornCommandFactory capricornCommandFactory, ICapricornIO capricornIO, IErrorChecker errorChecker)
        {
            this.capricornCommandFactory = capricornCommandFactory;
            this.capricornIO = capricornIO;
            this.errorChecker = errorChecker;

            // A new model always starts at AdjustPaperStops.
            InitializeProcedure();
        }

        #region Public Methods

        /// <summary>
        /// Current alignment step
        /// </summary>
        public ELaserAlignmentStep CurrentStep
        {
            get { return currentStep; }
        }

        /// <summary>
        /// Rest that wizard to the beginning
        /// </summary>
        public void InitializeProcedure()
        {
            // Only resets the step. No command is sent, so the laser keeps whatever state it is
            // in.
            currentStep = ELaserAlignmentStep.AdjustPaperStops;
        }

        /// <summary>
        /// Perform the logic of turning off the laser
        /// </summary>
        public void TurnOffLaser()
        {
            // Unlike DecrementStep, this fires the failed event and also throws. Auto-shutoff is
            // re-enabled first, and if that fails the laser command is never sent.
            SendResult sendResult = capricornIO.SendAndReceive(capricornCommandFactory.EnableAutoLaserShutoff);
            if (errorChecker.HasError(sendResult))
            {
                FireTurnOffLaserFailedEvent();
                // The new exception carries only the message from the error checker.
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }

            sendResult = capricornIO.SendAndReceive(capricornCommandFactory.TurnOffLaser);
            if (errorChecker.HasError(sendResult))
            {
                FireTurnOffLaserFailedEvent();
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }

            FireTurnOffLaserEvent();
        }

        /// <summary>
        /// Move on to the next step in the procedure
        /// </summary>
        public void IncrementStep()
        {
            currentStep++;
            // Clamps at 9, so repeated calls stay there. For example, 9 becomes 10 and is set back
            // to 9.
            currentStep = (ELaserAlignmentStep)Math.Min((int)currentStep, 9);

            // Need to turn the laser on if we're on step where we need laser
            if (CurrentStep == ELaserAlignmentStep.VerifyLaserAlignment)
            {
                // A failure is reported only through the failed event. The step has already
                // advanced and stays advanced either way.
                try
                {
                    TurnOnLaserAndThrowIfFail();
                    // This call is inside the try, so an exception from a completed-event handler
                    // also fires the failed event.
                    FireTurnOnLaserEvent();
                }
                catch
                {
                    FireTurnOnLaserFailedEvent();
                }
            }
        }

        /// <summary>
        /// Move on to the previous step in the procedure
        /// </summary>
        public void DecrementStep()
        {
            currentStep--;
            // Clamps at 0, so stepping back from the first step stays there. For example, 0
            // becomes -1 and is set back to 0.
            currentStep = (ELaserAlignmentStep)Math.Max((int)currentStep, 0);

            // Stepping back to this step switches the laser off. Errors are swallowed and reported
            // only through the failed event.
            if (CurrentStep == ELaserAlignmentStep.RepositionHeadOnFirstPatch)
            {
                try
                {
                    TurnOffLaserAndThrowIfFail();
                    FireTurnOffLaserEvent();
                }
                catch
                {
                    FireTurnOffLaserFailedEvent();
                }
            }
        }

        #endregion

        #region Private Methods

        private void TurnOnLaserAndThrowIfFail()
        {
            // Auto-shutoff is disabled before the laser is switched on. If disabling fails, the
            // laser command is not sent.
            SendResult sendResult = capricornIO.SendAndReceive(capricornCommandFactory.DisableAutoLaserShutoff);
            if (errorChecker.HasError(sendResult))
            {
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }

            sendResult = capricornIO.SendAndReceive(capricornCommandFactory.TurnOnLaser);
            if (errorChecker.HasError(sendResult))
            {
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }
        }

        private void TurnOffLaserAndThrowIfFail()
        {
            // Same order and error handling as TurnOffLaser, but the failed event is left to the
            // caller.
            SendResult sendResult = capricornIO.SendAndReceive(capricornCommandFactory.EnableAutoLaserShutoff);
            if (errorChecker.HasError(sendResult))
            {
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }

            sendResult = capricornIO.SendAndReceive(capricornCommandFactory.TurnOffLaser);
            if (errorChecker.HasError(sendResult))
            {
                throw new Exception(errorChecker.GetError(sendResult).Message);
            }
        }

        private void FireTurnOnLaserEvent()
        {
            GenericEventHandlerHelper.FireEvent(TurnOnLaserCompletedEvent);
        }

        private void FireTurnOffLaserEvent()
        {
            GenericEventHandlerHelper.FireEvent(TurnOffLaserCompletedEvent);
        }

        private void FireTurnOnLaserFailedEvent()
        {
            GenericEventHandlerHelper.FireEvent(TurnOnLaserFailedEvent);
        }

        private void FireTurnOffLaserFailedEvent()
        {
            GenericEventHandlerHelper.FireEvent(TurnOffLaserFailedEvent);
        }
        #endregion
    }
}
