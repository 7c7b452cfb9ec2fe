using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Device;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.UI.Models;

namespace WelroLio.Core.Models
{
    /// <summary>
    /// The measuring devices the user can choose from, and the chosen one.
    /// </summary>
    public interface IDeviceSelectionModel
    {
        IList<IDevice> Devices { get; }
        bool HasDevices { get; }
        IDevice SelectedDevice { get; set; }
        bool HasSelectedDevice { get; }
        string SelectedDeviceDisplayName { get; }
        event Action DevicesUpdated;
        void StoreSelectedDeviceName();
    }

    /// <summary>
    /// Subscribes to the palette list once its initial load is done (at once when it already is).
    /// </summary>
    public interface IPaletteListModelDelayedSubscriber
    {
        void DelayedSubscribe(Action<AllPalettesLoadedEventPayload> allPalettesLoaded,
            Action<PaletteAddedToListEventPayload> paletteAdded = null, Action<PaletteStatusChangedEventPayload> paletteStatusChanged = null);
    }

    [InjectedSingleton]
    public class PaletteListModelDelayedSubscriber : IPaletteListModelDelayedSubscriber
    {
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IPaletteListModel _paletteListModel;

        public PaletteListModelDelayedSubscriber(IEventAggregatorWrapper eventAggregator, IPaletteListModel paletteListModel)
        {
            _eventAggregator = eventAggregator;
            _paletteListModel = paletteListModel;
        }

        public void DelayedSubscribe(Action<AllPalettesLoadedEventPayload> allPalettesLoaded,
            Action<PaletteAddedToListEventPayload> paletteAdded = null, Action<PaletteStatusChangedEventPayload> paletteStatusChanged = null)
        {
            if (paletteAdded != null)
            {
                _eventAggregator.Subscribe(paletteAdded);
            }
            if (paletteStatusChanged != null)
            {
                _eventAggregator.Subscribe(paletteStatusChanged);
            }
            if (_paletteListModel.AllInitialPalettesLoaded)
            {
                allPalettesLoaded(new AllPalettesLoadedEventPayload());
            }
            else
            {
                _eventAggregator.Subscribe(allPalettesLoaded);
            }
        }
    }

    /// <summary>
    /// The items a palette can be bridged to.
    /// </summary>
    public interface IBridgeToItemListModel
    {
        IList<INamedBridgeItem> BridgeToItems { get; }
        IList<INamedBridgeItem> CmykBridgeToItems { get; }
        event Action BridgeToItemsListChanged;
    }

    /// <summary>
    /// The displays attached.
    /// </summary>
    public interface IDisplayListModel
    {
        int DisplayCount { get; }
        int PrimaryDisplayIndex { get; }
        string GetDisplayName(int displayIndex, string secondaryDisplayDescription);
    }

    /// <summary>
    /// Watches the age of the display's ICC profile.
    /// </summary>
    public interface IDisplayProfileAgeWatcher
    {
        int AgeInDays { get; }
        bool IsProfileOutOfDate { get; }
        int ProfileIndexChecked { get; }
        event Action IsProfileOutOfDateChanged;
        void StartWatchingDisplayProfile(int maximumAgeInDays);
    }
}

namespace WelroLio.Core.ImportExport
{
    /// <summary>
    /// Export folders the user chose for an application.
    /// </summary>
    public interface ICustomAppPathProvider
    {
        bool HasCustomPaths(IAppExportPlugin plugin);
        void AddCustomPath(IAppExportPlugin plugin, string folderPath);
        void RemoveCustomPaths(IAppExportPlugin plugin);
    }

    /// <summary>
    /// Loads plug-ins of the application's plug-in folder.
    /// </summary>
    public interface IAppPluginLoader
    {
        T LoadSinglePluginInstance<T>() where T : class;
    }
}

namespace WelroLio.Core.Utility
{
    /// <summary>
    /// Opens the help documents.
    /// </summary>
    public interface IHelpDocLauncher
    {
        void LaunchDocument(bool shouldShowErrors);
        void LaunchDocument(string documentPathFormat, bool shouldShowErrors);
    }

    /// <summary>
    /// Checks for a newer version of the application.
    /// </summary>
    public interface IUpdateUtility
    {
        void CheckForUpdates(bool isUserInitiated);
    }
}

namespace WelroLio.UI.Controls
{
    /// <summary>
    /// The colour grid of the main window.
    /// </summary>
    public interface IColorGridViewModel : IModelContextBasedViewModel
    {
        bool CanDisplayColorPopup { get; set; }
        bool ShouldHideBridgeColor { get; set; }
    }
}
