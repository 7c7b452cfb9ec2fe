// Stand-in for the product's licence activation (licence file activation and the activation processor's trial):
// nothing can be activated here, so every check refuses: not activated, every licence key refused, no trial time,
// a trial cannot start.
using System;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// Never activated: there is no licence file to activate with, and no key is accepted.
    /// </summary>
    [InjectedSingleton]
    public class ActivationModel : IActivationModel
    {
        private readonly IDelegateHelper _delegateHelper;

        public ActivationModel(IDelegateHelper delegateHelper)
        {
            _delegateHelper = delegateHelper;
        }

        public event Action<ActivationResults> ActivationCompleted;

        public event Action<bool> DeactivationCompleted;

        public bool IsActivatedByLicenseFile
        {
            get { return false; }
        }

        /// <summary>
        /// Every key is refused as invalid.
        /// </summary>
        public void BeginActivate(string licenseKey)
        {
            _delegateHelper.BeginInvoke(ActivationCompleted, ActivationResults.InvalidKey);
        }

        /// <summary>
        /// Nothing is activated, so deactivation reports failure.
        /// </summary>
        public void BeginDeactivate()
        {
            _delegateHelper.BeginInvoke(DeactivationCompleted, false);
        }
    }

    /// <summary>
    /// No trial: none remains and none can start.
    /// </summary>
    [InjectedSingleton]
    public class ActivationProcessorWrapper : IActivationProcessorWrapper
    {
        public int GetTrialTimeRemaining()
        {
            return 0;
        }

        public bool BeginTrial()
        {
            return false;
        }
    }
}
