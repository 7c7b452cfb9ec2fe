using System;
using System.Collections.Generic;
using System.Linq;
using PrilaRo.Core.Config;
using PrilaRo.Properties;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Events;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;

namespace PrilaRo.Core.ImportExport
{
    /// <summary>
    /// Finds System palettes to be set as "context" for user palettes that are missing this information.
    /// </summary>
    public class LegacyUserPaletteContextFinder : ILegacyUserPaletteContextFinder
    {
        #region Fields

        // Dependencies:
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly IDelegateHelper _delegateHelper;
        private readonly IPaletteColorDataLoader _paletteColorDataLoader;
        private readonly IPcmOptionsModel _pcmOptionsModel;
        private readonly IPaletteListModel _paletteListModel;

        private bool _inProgress;
        private IList<IPalette> _systemPalettes;

        #endregion

        #region Events

        public event Action<string, string> SettingContextStatusMessageChanged;
        public event Action SettingContextFinished;

        #endregion

        #region [cTor]
        public LegacyUserPaletteContextFinder(IEventAggregatorWrapper eventAggregator, IDelegateHelper delegateHelper,
                                              IPaletteColorDataLoader paletteColorDataLoader,
                                              IPcmOptionsModel pcmOptionsModel, IPaletteListModel paletteListModel)
        {
            _eventAggregator = eventAggregator;
            _delegateHelper = delegateHelper;
            _paletteColorDataLoader = paletteColorDataLoader;
            _pcmOptionsModel = pcmOptionsModel;
            _paletteListModel = paletteListModel;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True only if the scan has not yet completed, no scan is running here and all initial
        /// palettes are loaded.
        /// </summary>
        private bool CanSetContext()
        {
            // Perform this check atomically:
            return !WasLegacyUserPaletteScanCompleted && !_inProgress && _paletteListModel.AllInitialPalettesLoaded;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Set the context for each user palette, as necessary.
        /// </summary>
        public void SetContextsForUserPalettes()
        {
            // Listeners still get SettingContextFinished when nothing is done, so a waiting dialog
            // can close.
            if (!CanSetContext())
            {
                _delegateHelper.Invoke(SettingContextFinished);
                return;
            }

            _inProgress = true;
            var setContextMessage = Resources.LegacyFandeckSearchingForContext_Message;
            _delegateHelper.Invoke(SettingContextStatusMessageChanged, setContextMessage, null);

            var paletteList = _paletteListModel.GetPalettesOfType(PaletteOrigins.User, PaletteTypes.UserLegacyPalette);
            foreach (var palette in paletteList)
            {
                LoadUserColorsAndFindContextForPalette(palette);
            }

            _inProgress = false;
            // The completion flag lives in the options model, so once set, later calls here and in
            // the selection watcher do nothing.
            WasLegacyUserPaletteScanCompleted = true;
            
            _delegateHelper.Invoke(SettingContextFinished);
        }

        bool WasLegacyUserPaletteScanCompleted
        {
            get { return _pcmOptionsModel.LegacyUserPaletteScanCompleted; }
            set { _pcmOptionsModel.LegacyUserPaletteScanCompleted = value; }
        } 

        /// <summary>
        /// Load the given user palette, then find and set the system context for the palette.
        /// </summary>
        public void LoadUserColorsAndFindContextForPalette(IPalette userPalette)
        {
            _paletteColorDataLoader.CheckColorsAreLoaded(userPalette, null, null, true, false); //load color info for user palette            
            SetContextsForUserPalette(userPalette);
        }

        /// <summary>
        /// Keeps only the user colors whose names match one system palette, makes that palette the
        /// context, then saves. A palette that already has a context is left untouched.
        /// </summary>
        private void SetContextsForUserPalette(IPalette palette)
        {
            if (!string.IsNullOrEmpty(palette.ContextPaletteObjectId))
            {
                //already has a SYSTEM context palette selected
                return;
            }

            //get basic info about all palettes            

            if (_systemPalettes == null)
            {
                // The system palette list is fetched on the first user palette only and reused for
                // every later user palette this instance handles.
                _systemPalettes = _paletteListModel.GetPalettesOfType(PaletteOrigins.System, PaletteTypes.System);
            }

            var setContextMessage = string.Format(Resources.LegacyFandeckSearchingForContext_ProgressMessage, palette.Name);
            _eventAggregator.Publish(new StatusUpdateRequestedEventPayload(setContextMessage));
            _delegateHelper.Invoke(SettingContextStatusMessageChanged, null, setContextMessage);

            var selectedContextPaletteObjectId = "";
            var colorsToExportToContextPalette = new List<IColor>();

            //load colors for all palettes to match palette colors
            foreach (var userColor in palette.Colors)
            {
                foreach (var systemPalette in _systemPalettes)
                {
                    //skip context palette if we've already found one ... 
                    if (!string.IsNullOrEmpty(selectedContextPaletteObjectId) && systemPalette.ObjectId != selectedContextPaletteObjectId)
                    {
                        continue;
                    }

                    //load colors and match to current color
                    _paletteColorDataLoader.CheckColorsAreLoaded(systemPalette, null, null, true, false); 
                    var match = systemPalette.Colors.FirstOrDefault(x => x.Name == userColor.Name);
                    if (match == null)
                    {                        
                        // Before any match, a miss just moves on to the next system palette; a
                        // color found nowhere adds nothing and leaves the context unset.
                        if (string.IsNullOrEmpty(selectedContextPaletteObjectId)) //... but if we didn't find one, keep looking
                        {
                            continue;
                        }
                        else
                        {
                            //we didn't find a match in this palette, but we have one in another, so we'll move on 
                            _eventAggregator.Publish(new ClearStatusRequestedEventPayload());
                            return;
                        }
                    }
                    else
                    {
                        colorsToExportToContextPalette.Add(match);

                        if (selectedContextPaletteObjectId == "")
                        {
                            selectedContextPaletteObjectId = systemPalette.ObjectId;
                            break; //we found the first palette with the color ... no reason to keep looking in other context palettes
                        }
                        else if (selectedContextPaletteObjectId == systemPalette.ObjectId)
                        {
                            break; //we found another matching color in the same palette, time to move on
                        }
                    }
                }
            }

            // If no color matched at all, the palette is left untouched and is not saved.
            if (string.IsNullOrEmpty(selectedContextPaletteObjectId))
            {
                _eventAggregator.Publish(new ClearStatusRequestedEventPayload());
                return;
            }
            palette.ContextPaletteObjectId = selectedContextPaletteObjectId;
            
            // Add all valid colors to the palette, then save
            lock (palette)
            {
                palette.Colors.Clear();
                foreach (var color in colorsToExportToContextPalette)
                {
                    palette.Colors.Add(color);
                }
            }

            _eventAggregator.Publish(new ClearStatusRequestedEventPayload());

            _eventAggregator.Publish(new PaletteSaveRequestedEventPayload(palette));
        }
        #endregion
    }
}
