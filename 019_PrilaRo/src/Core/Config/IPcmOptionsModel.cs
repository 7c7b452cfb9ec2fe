using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaRo.Core.Config
{
    /// <summary>
    /// Zero is NotSet, which is also the default cause for Save, so a handler can tell a save with
    /// no stated cause from the named ones.
    /// </summary>
    public enum PcmOptionSaveCause
    {
        NotSet = 0,
        BaseOptions,
        ZenviraLiveCredentials,
        ZenviraLivePreferences
    }

    /// <summary>
    /// User options for the tool. Values are read by Load and written by Save, and Save reports why
    /// it ran through OptionsSaved.
    /// </summary>
    public interface IPcmOptionsModel
    {
        /// <summary>
        /// Raised with the cause passed to Save, so listeners can react only to the kind of change
        /// they care about.
        /// </summary>
        event Action<PcmOptionSaveCause>           OptionsSaved;

        void                    Load();
        /// <summary>
        /// Leaving the argument out saves with PcmOptionSaveCause.NotSet.
        /// </summary>
        void                    Save(PcmOptionSaveCause saveCause = PcmOptionSaveCause.NotSet);

        bool                    ShouldShowMeldaRioWarning       { get; set; }

        /// <summary>ShouldShowDisplayProfileWarning plus environment check</summary>
        bool                    CanShowDisplayProfileWarning        { get; set; }

        /// <summary>
        /// Read-only here, so callers cannot change where the social service points through this
        /// interface.
        /// </summary>
        string                  SocialServiceEndpointConfigurationName { get; }
        string                  SocialServiceUrl               { get; }

        /// <summary>
        /// These are kept apart from the ZenviraLive sign-in values below, so changing one pair
        /// leaves the other as it was.
        /// </summary>
        string                  LastMyZenviraUserName          { get; set; }
        string                  LastMyZenviraPassword          { get; set; }

        string                  ZenviraLiveUserName            { get; set; }
        string                  ZenviraLivePassword            { get; set; }
        string                  ZenviraLiveActivationKey       { get; set; }
        /// <summary>
        /// Read-only; RemoveZenviraLivePassword is the member for clearing a stored password.
        /// </summary>
        bool                    HasStoredZenviraLivePassword   { get; }
        void                    RemoveZenviraLivePassword();


        bool                    CanPromptAboutFirstZenviraLiveSignIn { get; set; }
        IList<string>           ZenviraLiveServers             { get; set; }
        /// <summary>
        /// Read-only companion to ZenviraLiveServers, so callers can check before reading the
        /// list.
        /// </summary>
        bool                    HasZenviraLiveServers          { get; }

        bool                    CanShowUpdateFromFileOption    { get; }

        /// <summary>
        /// if false updates from SAMPLE_OBJECT mode will never be updated
        /// </summary>
        bool                    CanUnselectMandatoryUpdates { get; }

        /// <summary>
        /// should PCM remove newlines, whitespace, etc from CXF files that it generates
        /// </summary>
        bool                    ShouldRemoveCxfWhitespace      { get; }

        /// <summary>
        /// Should we use the async or sync download for palettes from zenvira live?
        /// </summary>
        bool                    ShouldUseAsyncPLiveDownload    { get; }


        /// <summary>
        /// used by ZenviraLiveUpdateProcessor - remembers choices made in AutoUpdateChoicesView
        /// </summary>
        IList<string>           AlreadyShownUpdateIds           { get; set; }

        /// <summary>
        /// used by LegacyUserPaletteContextFinder on startup
        /// </summary>
        bool                    LegacyUserPaletteScanCompleted  { get; set; }

        /// <summary>
        /// "Hide check for updates for x hours
        /// </summary>
        int                     CheckForUpdateHours             { get; set; }

        /// <summary>
        /// holds the last check for updates return check
        /// </summary>
        DateTime                LastCheckForUpdateDateTime      { get; set; }

        /// <summary>
        /// user prefs for silent updates
        /// </summary>
        IList<string>           HiddenZenviraLiveUpdateIds      { get; set; }
        /// <summary>
        /// The hidden-update members below work on HiddenZenviraLiveUpdateIds one id, several ids
        /// or all ids at a time.
        /// </summary>
        bool                    HasHiddenZenviraLiveUpdateIds   { get; }
        bool                    HasHiddenZenviraLiveUpdateId(string value);
        void                    AddHiddenZenviraLiveUpdateId(string value);
        void                    AddHiddenZenviraLiveUpdateIds(IEnumerable<string> values);
        void                    RemoveHiddenZenviraLiveUpdateId(string value);
        /// <summary>
        /// This overload takes no argument, unlike the overload that takes a set of values.
        /// </summary>
        void                    RemoveHiddenZenviraLiveUpdateIds();
        void                    RemoveHiddenZenviraLiveUpdateIds(IEnumerable<string> values);
        bool                    ShouldRemindAboutHiddenZenviraLiveUpdates { get; set; }

        /// <summary>
        /// Both are read-only here, so they can only be changed outside this interface.
        /// </summary>
        bool                    ShouldLogServerResponses       { get; }
        bool                    ShouldSkipStartupZenviraLiveCheck { get; }

        bool                    EasyExportCheckZenviraLive     { get; set; }

        bool                    CanShowWelcomeScreen           { get; set; }        

        /// <summary>
        /// when we use Easy Export to open a palette in an external app,
        /// we save the path of that app in the user options and have the
        /// ability to warn the user if the color conversion is mismatched
        /// </summary>
        string                  LastSelectedProfileAppPath     { get; set; }

        /// <summary>
        /// Set after the user has chosen not to be reminded again.
        /// </summary>
        bool                    PrefersNoMeasConditionMismatchReminder { get; set; }
    }
}
