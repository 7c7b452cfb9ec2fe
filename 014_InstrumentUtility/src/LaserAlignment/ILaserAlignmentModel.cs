/*
 * Model contract for laser alignment: it resets and moves CurrentStep and can turn the laser off.
 * It offers completed and failed events for both turning on and turning off, but only TurnOffLaser
 * can be called here.
 */
using AlraLio.Utility;

namespace InstrumentUtility.LaserAlignment
{
    public interface ILaserAlignmentModel
    {
        event GenericEventHandler TurnOnLaserFailedEvent;
        event GenericEventHandler TurnOffLaserFailedEvent;
        event GenericEventHandler TurnOnLaserCompletedEvent;
        event GenericEventHandler TurnOffLaserCompletedEvent;

        ELaserAlignmentStep CurrentStep
        {
            get;
        }

        void InitializeProcedure();
        void DecrementStep();
        void IncrementStep();
        void TurnOffLaser();
    }
}
