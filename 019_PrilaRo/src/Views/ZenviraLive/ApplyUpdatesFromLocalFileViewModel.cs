/*
 * Turns a list of local file paths into editable update records and, on apply, checks each one
 * against palettes already installed before handing the whole set on for processing. Configure
 * must run first, because Apply walks the AvailableUpdates list that Configure builds. Apply sets
 * each update's expiration seconds, ExistingPalette and compressed temp file, then hides the view
 * and publishes one event carrying every update. Any check that fails shows an error dialog and
 * ends Apply, so the event is not published and the view stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PrilaRo.Core.ZenviraLive;
using PrilaRo.Properties;
using WelroLio.Core;
using WelroLio.Core.Compression;
using WelroLio.Core.Config;
using WelroLio.Core.Events;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views.ZenviraLive
{
    [InjectedSingleton]
    public class ApplyUpdatesFromLocalFileViewModel : HidableViewReferencingModel<IApplyUpdatesFromLocalFileView>, IApplyUpdatesFromLocalFileViewModel
    {
        private readonly IDialogShower _dialogShower;
        private readonly IEventAggregatorWrapper _eventAggregator;
        private readonly ICommandHandler _commandHandler;
        private readonly IPaletteListModel _paletteListModel;
        private readonly IFileUtility _fileUtility;
        private readonly IFileDataCompressor _fileDataCompressor;
        private readonly IZenviraLiveUtility _zenviraLiveUtility;
        private readonly IDateTimeUtility _dateTimeUtility;
        /// <summary>
        /// Created here rather than injected; it turns a DateTime into the seconds value that is
        /// stored as the string Expiration, both when updates are built and again before they are
        /// applied.
        /// </summary>
        private readonly DateConverter1970 _dateConverter1970;
        private ICommand _applyCommand;
        private ICommand _cancelCommand;

        /// <summary>
        /// Constructs a wizard for when user attempts to apply 1 or more updates from local files.
        /// They do not have to be local files; they can be the cached response files.
        /// This does not differentiate between updates that have the master standard flag set and those that do not.
        /// This also does not reject updates already applied, or those with older dates than existing palettes on machine.
        /// </summary>
        public ApplyUpdatesFromLocalFileViewModel(
            IApplyUpdatesFromLocalFileView view,
            IDelegateHelper delegateHelper,
            IDialogShower dialogShower,
            IAppDialogShower appDialogShower,
            IDispatcherWrapper dispatcherWrapper,
            IEventAggregatorWrapper eventAggregator,
            ICommandHandler commandHandler,
            IPaletteListModel paletteListModel,
            IFileUtility fileUtility,
            IFileDataCompressor fileDataCompressor,
            IZenviraLiveUtility zenviraLiveUtility,
            IDateTimeUtility dateTimeUtility)
            : base(view, delegateHelper, appDialogShower, dispatcherWrapper, eventAggregator)
        {
            _dialogShower = dialogShower;
            _eventAggregator = eventAggregator;
            _commandHandler = commandHandler;
            _paletteListModel = paletteListModel;
            _fileUtility = fileUtility;
            _fileDataCompressor = fileDataCompressor;
            _zenviraLiveUtility = zenviraLiveUtility;
            _dateTimeUtility = dateTimeUtility;
            _dateConverter1970 = new DateConverter1970();
        }

        /// <summary>
        /// Throws ArgumentException on a null or empty list; otherwise replaces AvailableUpdates
        /// with one record per path and raises the change notification once at the end.
        /// </summary>
        public void Configure(IList<string> localFilePaths)
        {
            if (localFilePaths.IsNullOrEmpty()) throw new ArgumentException("Must specify at least 1 file to update.");

            // Expiration is one day after the injected clock's Now, so if Now is 10:00 the update
            // expires at 10:00 the next day, while Created and Modified dates come from
            // DateTime.Now directly.
            var tomorrow = _dateTimeUtility.Now.AddDays(1);
            var tomorrowExpirationAsSeconds = _dateConverter1970.ConvertToSeconds(tomorrow).ToString();
            AvailableUpdates = new List<AvailableUpdate>();
            var now = DateTime.Now;
            // Only index 1 receives a different ID and name, so with three or more paths the
            // entries at 0 and 2 share an ID and Apply rejects them as duplicates unless that ID
            // is edited first.
            for (var i = 0; i < localFilePaths.Count; i++)
            {
                var path = localFilePaths[i];
                var availableUpdate = new AvailableUpdate
                {
                    TempLocalFilePath = path,
                    TempLocalFileName = _fileUtility.GetDirOrFileName(path),

                    // Hard-coded for now, so that update applies
                    ObjectId = "3AA7FD14-16BF-4179-AE67-62E3ED40882D",
                    Name = "Jira Issue Color Add Remove Palette",
                    BrandOwner = "Example Brand",
                    Version = 100,
                    ObjectStatus = PrilaRo.Core.ZenviraLive.ObjectStatuses.Live,

                    // These are mostly-unmodifiable fields that would come from REST API
                    IsMasterStandard = true,
                    CreatedDate = now,
                    ModifiedDate = now,
                    Expiration = tomorrowExpirationAsSeconds,
                    ExpirationDate = tomorrow,
                };
                // This will cause as to overwrite what's installed by default; by ID
                if (i == 1)
                {
                    // Apply matches IDs with case-sensitive string equality.
                    availableUpdate.ObjectId = "d2de5a86-b7aa-434b-9067-acb7440869c9".ToUpperInvariant();
                    availableUpdate.Name = "Sample Carton Coated (Pre-lamination)";
                }
                AvailableUpdates.Add(availableUpdate);
            }
            // The setter is private and does not notify, so bindings only see the new list through
            // this call.
            NotifyPropertyChanged("AvailableUpdates");
        }

        #region AvailableUpdates Property
        public IList<AvailableUpdate> AvailableUpdates
        {
            get; private set;
        }
        #endregion AvailableUpdates Property

        #region ObjectStatuses Property
        /// <summary>
        /// Offers every status except NotSet and Prerelease, removing them from the list returned
        /// by GetValues on each read.
        /// </summary>
        public IList<ObjectStatuses> ObjectStatuses
        {
            get
            {
                var objectStatuses = Enum<ObjectStatuses>.GetValues();
                objectStatuses.Remove(PrilaRo.Core.ZenviraLive.ObjectStatuses.NotSet);
                objectStatuses.Remove(PrilaRo.Core.ZenviraLive.ObjectStatuses.Prerelease);
                return objectStatuses;
            }
        }
        #endregion ObjectStatuses Property

        #region Apply Command
        public ICommand ApplyCommand
        {
            // Created on first access and reused afterwards.
            get { return _applyCommand ?? (_applyCommand = _commandHandler.CreateCommand(Apply)); }
        }

        private void Apply(object arg)
        {
            // Expiration is recomputed first because ExpirationDate can be edited in the view
            // after Configure.
            foreach (var update in AvailableUpdates)
            {
                // Copies seconds date from date object, doesn't really have a setter, and needed for some callers
                update.Expiration = _dateConverter1970.ConvertToSeconds(update.ExpirationDate).ToString();

                // Each update counts its own ID across the whole list, so two updates sharing ID X
                // give a count of 2 and stop the apply before anything is published.
                var idCount = AvailableUpdates.Count(x => x.ObjectId == update.ObjectId);
                if (idCount > 1)
                {
                    _dialogShower.ShowErrorDialog("Must specify a different ID for each update selected.");
                    return;
                }
                // Find palettes already in PM, matching by ID, but not filtering by palette origin or type
                var existingPalette = _paletteListModel.GetPaletteWithId(update.ObjectId, WelroLio.Core.ColorObjects.PaletteOrigins.AnyUserPalette, WelroLio.Core.ColorObjects.PaletteTypes.Any);

                // A higher update version always passes; a lower one fails; an equal one fails
                // when the existing palette is a master standard or has the same expiration, or
                // otherwise when the status would change. For example, existing v100 and update
                // v100 with a new expiration and the same status passes.
                if (existingPalette != null)
                {
                    string message = null;
                    if (existingPalette.VersionNumber > update.Version)
                    {
                        message = string.Format("Unable to apply update \"{0}\" v{1} because an existing palette exists with version number {2}.", update, update.Version, existingPalette.VersionNumber);
                    }
                    else if (existingPalette.VersionNumber == update.Version)
                    {
                        if (existingPalette.IsMasterStandard || existingPalette.Expiration == update.Expiration)
                        {
                            message = string.Format("Unable to apply update \"{0}\" because an existing palette exists with same version and expiration (or is a master standard).", update);
                        }
                        else if (existingPalette.Status != _zenviraLiveUtility.ConvertToPaletteStatus(update))
                        {
                            message = "Update status cannot change without version number changing as well. Otherwise status change will be ignored/skipped later, by design, to match real server behavior.";
                        }
                    }
                    // One failing update aborts the whole Apply, but updates earlier in the loop
                    // keep the values already written to them.
                    if (message != null)
                    {
                        _dialogShower.ShowErrorDialog(message);
                        return;
                    }
                }

                // Null when no palette has this ID, which marks the update as new for whoever
                // handles the published event.
                update.ExistingPalette = existingPalette;
                if (string.IsNullOrWhiteSpace(update.BrandOwner))
                {
                    // A blank or whitespace brand is replaced with the resource text for an
                    // unknown brand.
                    update.BrandOwner = Resources.AvailableUpdateBackgroundWorker_UnknownBrand;
                }

                // Read all the bytes from disk first
                var data = _fileUtility.ReadBytesFromFile(update.TempLocalFilePath);
                // The whole file is read into memory and written compressed to a fresh temp path,
                // and that path is stored on the update for later steps.
                var compressedPath = _fileUtility.GetTempFilePath();
                _fileDataCompressor.CompressAndWriteBytesToFile(data, compressedPath, true);
                update.TempCompressedLocalFilePath = compressedPath;
            }

            // Reached only after every update passes its checks; the published payload carries the
            // same list instance.
            IsViewVisible = false;
            _eventAggregator.Publish(new StartDownloadingUpdatesRequestedEventPayload(AvailableUpdates));
        }
        #endregion Apply Command

        #region Cancel Command
        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel)); }
        }

        private void Cancel(object arg)
        {
            // Only hides the view; AvailableUpdates keeps its contents until Configure runs again.
            IsViewVisible = false;
        }
        #endregion Cancel Command
    }
}
