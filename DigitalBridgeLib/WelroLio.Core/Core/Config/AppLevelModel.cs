using System;
using System.Collections.Generic;
using WelroLio.Core.Config.AppLevelModel;

namespace WelroLio.Core.Config.AppLevelModel
{
    /// <summary>The values an application sets on its app-level model.</summary>
    public enum AppLevelItems
    {
        AppIcon,
        AppLogo,
        CompanyName,
        CompanyLegalName,
        CompanyUrl,
        AppLevelUrlAbbreviation,
        HelpDocumentRelativePathFormat,
        EulaDocumentRelativePathFormat,
        DefaultDeltaECalculation,
        DefaultDeltaEDisplayGamutThreshold,
        DefaultDeltaEBridgeGamutThreshold,
        ActivationProductName,
        ActivationMode,
        AreWorkflowsAllowed,
        AreCustomZenviraLiveServersAllowed,
        IsZenviraLiveLoginAllowed,
        AreAllZenviraLiveStandardsAllowed,
        IsDeltaECustomizationAllowed,
        ArePreferencesAllowed,
        IsEasyExportAllowed,
        MyZenviraUrl,
        MyZenviraITunesUrl,
        MyZenviraPlayUrl,
        ZenviraLiveUrl,
        CanExportSpectralColorValues
    }
}

namespace WelroLio.Core.Config
{
    /// <summary>How the application is licensed.</summary>
    public enum ActivationModes
    {
        ProtectionSuite
    }

    /// <summary>
    /// What the running application is and allows (title, links, permissions).
    /// </summary>
    public interface IAppLevelModel
    {
        string Title { get; }
        string SuiteTitle { get; }
        string CompanyUrl { get; }
        string MyZenviraUrl { get; }
        string MyZenviraITunesUrl { get; }
        string MyZenviraPlayUrl { get; }
        string ZenviraLiveUrl { get; }
        bool AreAllZenviraLiveStandardsAllowed { get; }
        bool AreCustomZenviraLiveServersAllowed { get; }
        bool ArePreferencesAllowed { get; }
        bool AreWorkflowsAllowed { get; }
        bool IsZenviraLiveLoginAllowed { get; }
        bool IsDeltaECustomizationAllowed { get; }
        bool IsEasyExportAllowed { get; }
        /// <summary>The value the application set for the item, or default(T).</summary>
        T GetCustomValue<T>(AppLevelItems item);
    }

    /// <summary>
    /// Whether the application level lets spectral colour values be exported.
    /// </summary>
    public interface ISpectralValuesPermissionProvider
    {
        bool CanExportSpectralColorValues { get; }
    }

    /// <summary>
    /// Base of the app-level model an application plugin supplies; the permissions are allowed
    /// unless the application sets them otherwise, and the web addresses it sets no value for lie
    /// under the company site.
    /// </summary>
    [ImplementsInjectionInterface(typeof(IAppLevelModel))]
    public abstract class AppLevelModelPluginBase : IAppLevelModel, ISpectralValuesPermissionProvider
    {
        private readonly Dictionary<AppLevelItems, object> _customValues = new Dictionary<AppLevelItems, object>();

        public abstract string Title { get; }
        public abstract string SuiteTitle { get; }

        protected void AddCustomValue<T>(AppLevelItems item, T value)
        {
            _customValues[item] = value;
        }

        public T GetCustomValue<T>(AppLevelItems item)
        {
            object value;
            return _customValues.TryGetValue(item, out value) ? (T)value : default(T);
        }

        private bool IsAllowed(AppLevelItems item)
        {
            object value;
            return !_customValues.TryGetValue(item, out value) || (bool)value;
        }

        public string CompanyUrl { get { return GetCustomValue<string>(AppLevelItems.CompanyUrl); } }
        public string MyZenviraUrl { get { return GetCustomValue<string>(AppLevelItems.MyZenviraUrl) ?? CompanyUrl + "/myzenvira"; } }
        public string MyZenviraITunesUrl { get { return GetCustomValue<string>(AppLevelItems.MyZenviraITunesUrl) ?? CompanyUrl + "/myzenvira/iphone"; } }
        public string MyZenviraPlayUrl { get { return GetCustomValue<string>(AppLevelItems.MyZenviraPlayUrl) ?? CompanyUrl + "/myzenvira/android"; } }
        public string ZenviraLiveUrl { get { return GetCustomValue<string>(AppLevelItems.ZenviraLiveUrl) ?? CompanyUrl + "/zenviralive"; } }
        public bool AreAllZenviraLiveStandardsAllowed { get { return IsAllowed(AppLevelItems.AreAllZenviraLiveStandardsAllowed); } }
        public bool AreCustomZenviraLiveServersAllowed { get { return IsAllowed(AppLevelItems.AreCustomZenviraLiveServersAllowed); } }
        public bool ArePreferencesAllowed { get { return IsAllowed(AppLevelItems.ArePreferencesAllowed); } }
        public bool AreWorkflowsAllowed { get { return IsAllowed(AppLevelItems.AreWorkflowsAllowed); } }
        public bool IsZenviraLiveLoginAllowed { get { return IsAllowed(AppLevelItems.IsZenviraLiveLoginAllowed); } }
        public bool IsDeltaECustomizationAllowed { get { return IsAllowed(AppLevelItems.IsDeltaECustomizationAllowed); } }
        public bool IsEasyExportAllowed { get { return IsAllowed(AppLevelItems.IsEasyExportAllowed); } }
        public bool CanExportSpectralColorValues { get { return IsAllowed(AppLevelItems.CanExportSpectralColorValues); } }
    }
}
