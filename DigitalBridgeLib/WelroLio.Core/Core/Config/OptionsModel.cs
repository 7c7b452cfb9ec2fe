using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WelroLio.Core.Utility;

namespace WelroLio.Core.Config
{
    /// <summary>
    /// A named option with its default value. An app-configurable option may take its default
    /// from the application settings (appSettings key = name; a list's items separated by ';').
    /// </summary>
    public class OptionItem<T>
    {
        public OptionItem(string name, T defaultValue)
            : this(name, defaultValue, false, false)
        {
        }

        public OptionItem(string name, T defaultValue, bool isUserOption)
            : this(name, defaultValue, isUserOption, false)
        {
        }

        public OptionItem(string name, T defaultValue, bool isUserOption, bool isAppConfigurable)
        {
            Name = name;
            DefaultValue = defaultValue;
            IsUserOption = isUserOption;
            IsAppConfigurable = isAppConfigurable;
        }

        public string Name { get; private set; }
        public T DefaultValue { get; private set; }
        public bool IsUserOption { get; private set; }
        public bool IsAppConfigurable { get; private set; }
    }

    /// <summary>
    /// The application's options, kept in a file in the user data folder.
    /// </summary>
    public interface IOptionsModel
    {
        event Action OptionsSaved;
        T GetValue<T>(OptionItem<T> option);
        void SetValue<T>(OptionItem<T> option, T value);
        bool HasValueFor<T>(OptionItem<T> option);
        void RemoveOption<T>(OptionItem<T> option);
        void Load();
        void Save();

        /// <summary>Fan decks are saved by the separate FileFanDeckSaver program.</summary>
        bool ShouldUseExternalSave { get; set; }
        bool ShouldSaveUnencryptedFanDecks { get; set; }
        bool ShouldSaveIntermediateExportFile { get; set; }
        bool CanShowBridgeGamutWarnings { get; set; }
        bool CanShowDisplayGamutWarnings { get; set; }
        bool IsBridgeSplitColorVisible { get; set; }
        bool CanShowHiddenColorValues { get; set; }
    }

    [InjectedSingleton]
    public class OptionsModel : IOptionsModel
    {
        public const string OptionsFileName = "Options.dat";

        private static class Options
        {
            public static readonly OptionItem<bool> ShouldUseExternalSave = new OptionItem<bool>("ShouldUseExternalSave", true, false, true);
            public static readonly OptionItem<bool> ShouldSaveUnencryptedFanDecks = new OptionItem<bool>("ShouldSaveUnencryptedFanDecks", false, false, true);
            public static readonly OptionItem<bool> ShouldSaveIntermediateExportFile = new OptionItem<bool>("ShouldSaveIntermediateExportFile", false, false, true);
            public static readonly OptionItem<bool> CanShowBridgeGamutWarnings = new OptionItem<bool>("CanShowBridgeGamutWarnings", true, true);
            public static readonly OptionItem<bool> CanShowDisplayGamutWarnings = new OptionItem<bool>("CanShowDisplayGamutWarnings", true, true);
            public static readonly OptionItem<bool> IsBridgeSplitColorVisible = new OptionItem<bool>("IsBridgeSplitColorVisible", true, true);
            public static readonly OptionItem<bool> CanShowHiddenColorValues = new OptionItem<bool>("CanShowHiddenColorValues", false, true);
        }

        private readonly IAppFileUtility _appFileUtility;
        private readonly ILogger _logger;
        private Dictionary<string, object> _values = new Dictionary<string, object>();

        public event Action OptionsSaved;

        public OptionsModel(IAppFileUtility appFileUtility, ILogger logger)
        {
            _appFileUtility = appFileUtility;
            _logger = logger;
            // The options saved at an earlier start.
            Load();
        }

        private string OptionsFilePath
        {
            get { return Path.Combine(_appFileUtility.GetSpecialAppFolder(SpecialAppFolder.UserDataLocation, null, true), OptionsFileName); }
        }

        public T GetValue<T>(OptionItem<T> option)
        {
            object value;
            if (_values.TryGetValue(option.Name, out value))
            {
                return (T)value;
            }
            string configValue = option.IsAppConfigurable ? ConfigurationManager.AppSettings[option.Name] : null;
            if (configValue != null && typeof(T) == typeof(List<string>))
            {
                // A list (such as the ZenviraLive server list) is configured as items separated by ';'.
                return (T)(object)new List<string>(configValue.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            if (configValue != null)
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(configValue);
            }
            return option.DefaultValue;
        }

        public void SetValue<T>(OptionItem<T> option, T value)
        {
            _values[option.Name] = value;
        }

        public bool HasValueFor<T>(OptionItem<T> option)
        {
            return _values.ContainsKey(option.Name);
        }

        public void RemoveOption<T>(OptionItem<T> option)
        {
            _values.Remove(option.Name);
        }

        public void Load()
        {
            string filePath = OptionsFilePath;
            if (!File.Exists(filePath))
            {
                return;
            }
            try
            {
                using (Stream stream = File.OpenRead(filePath))
                {
                    _values = (Dictionary<string, object>)new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception exc)
            {
                _logger.ErrorFormat("Could not read options from [{0}], using defaults:{1}{2}", filePath, Environment.NewLine, exc);
            }
        }

        public void Save()
        {
            using (Stream stream = File.Create(OptionsFilePath))
            {
                new BinaryFormatter().Serialize(stream, _values);
            }
            Action handler = OptionsSaved;
            if (handler != null)
            {
                handler();
            }
        }

        public bool ShouldUseExternalSave
        {
            get { return GetValue(Options.ShouldUseExternalSave); }
            set { SetValue(Options.ShouldUseExternalSave, value); }
        }

        public bool ShouldSaveUnencryptedFanDecks
        {
            get { return GetValue(Options.ShouldSaveUnencryptedFanDecks); }
            set { SetValue(Options.ShouldSaveUnencryptedFanDecks, value); }
        }

        public bool ShouldSaveIntermediateExportFile
        {
            get { return GetValue(Options.ShouldSaveIntermediateExportFile); }
            set { SetValue(Options.ShouldSaveIntermediateExportFile, value); }
        }

        public bool CanShowBridgeGamutWarnings
        {
            get { return GetValue(Options.CanShowBridgeGamutWarnings); }
            set { SetValue(Options.CanShowBridgeGamutWarnings, value); }
        }

        public bool CanShowDisplayGamutWarnings
        {
            get { return GetValue(Options.CanShowDisplayGamutWarnings); }
            set { SetValue(Options.CanShowDisplayGamutWarnings, value); }
        }

        public bool IsBridgeSplitColorVisible
        {
            get { return GetValue(Options.IsBridgeSplitColorVisible); }
            set { SetValue(Options.IsBridgeSplitColorVisible, value); }
        }

        public bool CanShowHiddenColorValues
        {
            get { return GetValue(Options.CanShowHiddenColorValues); }
            set { SetValue(Options.CanShowHiddenColorValues, value); }
        }
    }
}
