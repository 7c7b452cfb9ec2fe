/*
 * Provides the PCM app-level model as an injected singleton that builds on the base model with an
 * image cache and, during construction, adds five app-level items, each with the value false.
 */
using PrilaRo.Core.Config;
using WelroLio.Core.Config;
using WelroLio.Core.Config.AppLevelModel;
using WelroLio.Core.Utility;

namespace WelroLio.PCM.Plugin.Core.Config
{
    [InjectedSingleton]
    [ImplementsInjectionInterface(typeof(ISpectralValuesPermissionProvider))]
    public class PcmAppLevelModel : BasePcmAppLevelModel, IPcmAppLevelModel
    {
        public PcmAppLevelModel(IImageCache imageCache) : base(imageCache)
        {
            // Called from the constructor, so the five values are added before any caller can get
            // the singleton instance.
            AddAppLevelCustomValues();
        }



        #region private methods
        private void AddAppLevelCustomValues()
        {
            AddCustomValue(AppLevelItems.AreWorkflowsAllowed, false);
            AddCustomValue(AppLevelItems.AreCustomZenviraLiveServersAllowed, false);
            AddCustomValue(AppLevelItems.IsZenviraLiveLoginAllowed, false);
            AddCustomValue(AppLevelItems.AreAllZenviraLiveStandardsAllowed, false);
            AddCustomValue(AppLevelItems.IsDeltaECustomizationAllowed, false);
        }
        #endregion private methods
    }
}
