using System;
using AlraLio.Utility;

namespace InstrumentUtility.CleanMeasurementLens {
  public class CleanMeasurementLensModel : ICleanMeasurementLensModel {
    private ECleanMeasurementLensStep currentStep;

    public void InitializeProcedure() {
      currentStep = ECleanMeasurementLensStep.Warning;
    }

    public ECleanMeasurementLensStep CurrentStep {
      get { return currentStep; }
    }

    public void IncrementStep() {
      // Moves one step forward but stops at LowerReadHead. This assumes the enum values run
      // consecutively from Warning to LowerReadHead.
      currentStep = (ECleanMeasurementLensStep)((int)currentStep + 1);
      currentStep = (ECleanMeasurementLensStep)Math.Min((int)currentStep, (int)ECleanMeasurementLensStep.LowerReadHead);
    }

    public void DecrementStep() {
      // Moves one step back but never goes below Warning.
      currentStep = (ECleanMeasurementLensStep)((int)currentStep - 1);
      currentStep = (ECleanMeasurementLensStep)(Math.Max((int)currentStep, (int)ECleanMeasurementLensStep.Warning));
    }
  }
}
