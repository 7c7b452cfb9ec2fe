using System;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// Outcomes of an activation.
    /// </summary>
    public enum ActivationResults
    {
        Success,
        Failed,
        InvalidKey,
        ServerUnavailable
    }

    /// <summary>
    /// Activation of the application by a licence file.
    /// </summary>
    public interface IActivationModel
    {
        bool IsActivatedByLicenseFile { get; }
        event Action<ActivationResults> ActivationCompleted;
        event Action<bool> DeactivationCompleted;

        /// <summary>
        /// Activates with the licence key the user entered; the outcome comes with ActivationCompleted.
        /// </summary>
        void BeginActivate(string licenseKey);

        void BeginDeactivate();
    }

    /// <summary>
    /// The activation processor's trial period.
    /// </summary>
    public interface IActivationProcessorWrapper
    {
        /// <summary>Days of trial left; 0 when none.</summary>
        int GetTrialTimeRemaining();
        bool BeginTrial();
    }
}
