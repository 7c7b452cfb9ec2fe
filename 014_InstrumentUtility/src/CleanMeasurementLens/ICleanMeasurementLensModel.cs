/*
 * Model contract that resets, advances and rewinds the current step of the measurement-lens
 * cleaning procedure.
 */
namespace InstrumentUtility.CleanMeasurementLens
{
    public interface ICleanMeasurementLensModel
    {
        void InitializeProcedure();

        ECleanMeasurementLensStep CurrentStep
        {
            get;
        }

        void IncrementStep();
        void DecrementStep();
    }
}
