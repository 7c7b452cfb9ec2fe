namespace PrilaRo.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrilaRo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ActivationViewModel_ActivationErrorText {
            get {
                return ResourceManager.GetString("ActivationViewModel_ActivationErrorText", resourceCulture);
            }
        }
        
        internal static string ActivationViewModel_ActivationFailedText {
            get {
                return ResourceManager.GetString("ActivationViewModel_ActivationFailedText", resourceCulture);
            }
        }
        
        internal static string ActivationViewModel_ActivationFailedTitle {
            get {
                return ResourceManager.GetString("ActivationViewModel_ActivationFailedTitle", resourceCulture);
            }
        }
        
        internal static string ActivationViewModel_DeviceStatusText {
            get {
                return ResourceManager.GetString("ActivationViewModel_DeviceStatusText", resourceCulture);
            }
        }
        
        internal static string ActivationViewModel_WebStatusText {
            get {
                return ResourceManager.GetString("ActivationViewModel_WebStatusText", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Added_MultipleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Added_MultipleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Added_SingleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Added_SingleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Deleted_MultipleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Deleted_MultipleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Deleted_SingleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Deleted_SingleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Deprecated_MultipleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Deprecated_MultipleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Deprecated_SingleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Deprecated_SingleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_RearrangedColors {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_RearrangedColors", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Replaced_MultipleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Replaced_MultipleColor", resourceCulture);
            }
        }
        
        internal static string AffectedPaletteEntryGenerator_Replaced_SingleColor {
            get {
                return ResourceManager.GetString("AffectedPaletteEntryGenerator_Replaced_SingleColor", resourceCulture);
            }
        }
        
        internal static string ApplyPaletteChangesBackgroundWorker_CompletedStatusMany {
            get {
                return ResourceManager.GetString("ApplyPaletteChangesBackgroundWorker_CompletedStatusMany", resourceCulture);
            }
        }
        
        internal static string ApplyPaletteChangesBackgroundWorker_Header {
            get {
                return ResourceManager.GetString("ApplyPaletteChangesBackgroundWorker_Header", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_AffectedPalettesMessage_Cancelled {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_AffectedPalettesMessage_Cancelled", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_AffectedPalettesMessage_Looking {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_AffectedPalettesMessage_Looking", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_DeletedMessage {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_DeletedMessage", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_FailedToDownloadMessage {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_FailedToDownloadMessage", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_Header {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_Header", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_ProcessingProgressMessage {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_ProcessingProgressMessage", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_SuccessMessage_New {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_SuccessMessage_New", resourceCulture);
            }
        }
        
        internal static string ApplyUpdatesBackgroundWorker_SuccessMessage_Update {
            get {
                return ResourceManager.GetString("ApplyUpdatesBackgroundWorker_SuccessMessage_Update", resourceCulture);
            }
        }

        internal static string AvailableUpdateBackgroundWorker_UnknownBrand {
            get {
                return ResourceManager.GetString("AvailableUpdateBackgroundWorker_UnknownBrand", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateChecker_NotificationTitle {
            get {
                return ResourceManager.GetString("AvailableUpdateChecker_NotificationTitle", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateChecker_NoUpdatesAvailableMessage {
            get {
                return ResourceManager.GetString("AvailableUpdateChecker_NoUpdatesAvailableMessage", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateDescriptionProcessor_Status_Deleted {
            get {
                return ResourceManager.GetString("AvailableUpdateDescriptionProcessor_Status_Deleted", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateDescriptionProcessor_Status_Deprecated {
            get {
                return ResourceManager.GetString("AvailableUpdateDescriptionProcessor_Status_Deprecated", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateDescriptionProcessor_Status_LiveAvailable {
            get {
                return ResourceManager.GetString("AvailableUpdateDescriptionProcessor_Status_LiveAvailable", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateDescriptionProcessor_Status_LiveNew {
            get {
                return ResourceManager.GetString("AvailableUpdateDescriptionProcessor_Status_LiveNew", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateDescriptionProcessor_Status_LiveNoChanges {
            get {
                return ResourceManager.GetString("AvailableUpdateDescriptionProcessor_Status_LiveNoChanges", resourceCulture);
            }
        }
        
        internal static string AvailableUpdateExistingPaletteWatcher_DeleteHidesUpdatePrompt {
            get {
                return ResourceManager.GetString("AvailableUpdateExistingPaletteWatcher_DeleteHidesUpdatePrompt", resourceCulture);
            }
        }
        
        internal static string BrowseColorsViewModel_WaitStatusText {
            get {
                return ResourceManager.GetString("BrowseColorsViewModel_WaitStatusText", resourceCulture);
            }
        }
        
        internal static string ClockWatcherTask_ClockChangedMessage {
            get {
                return ResourceManager.GetString("ClockWatcherTask_ClockChangedMessage", resourceCulture);
            }
        }
        
        internal static string ClockWatcherTask_DeletedPalettesTitle {
            get {
                return ResourceManager.GetString("ClockWatcherTask_DeletedPalettesTitle", resourceCulture);
            }
        }
        
        internal static string CmykExportToDeviceActivityItem_ExportActivitySharingHeader {
            get {
                return ResourceManager.GetString("CmykExportToDeviceActivityItem_ExportActivitySharingHeader", resourceCulture);
            }
        }
        
        internal static string CmykExportToDeviceActivityItem_ExportCmykBridgingMessage {
            get {
                return ResourceManager.GetString("CmykExportToDeviceActivityItem_ExportCmykBridgingMessage", resourceCulture);
            }
        }
        
        internal static string CmykExportToDeviceActivityItem_ExportCmykPreparingDataMessage {
            get {
                return ResourceManager.GetString("CmykExportToDeviceActivityItem_ExportCmykPreparingDataMessage", resourceCulture);
            }
        }
        
        internal static string Core_AncientMachineError {
            get {
                return ResourceManager.GetString("Core_AncientMachineError", resourceCulture);
            }
        }
        
        internal static string CreatePaletteFromImageMenuViewModel_Title {
            get {
                return ResourceManager.GetString("CreatePaletteFromImageMenuViewModel_Title", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_Button1Text {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_Button1Text", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_Button2Text {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_Button2Text", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_ConfirmDelete_MultiCount {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_ConfirmDelete_MultiCount", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_OverflowPaletteItem {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_OverflowPaletteItem", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_PromptText {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_PromptText", resourceCulture);
            }
        }
        
        internal static string DeletePaletteBaseViewModel_PromptTitle {
            get {
                return ResourceManager.GetString("DeletePaletteBaseViewModel_PromptTitle", resourceCulture);
            }
        }
        
        internal static string DeviceCalibrationViewModel_MainInstructions {
            get {
                return ResourceManager.GetString("DeviceCalibrationViewModel_MainInstructions", resourceCulture);
            }
        }
        
        internal static string DeviceCalibrationViewModel_MeasureInstructions {
            get {
                return ResourceManager.GetString("DeviceCalibrationViewModel_MeasureInstructions", resourceCulture);
            }
        }
        
        internal static string DeviceCalibrationViewModel_Title {
            get {
                return ResourceManager.GetString("DeviceCalibrationViewModel_Title", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_DetailHeader {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_DetailHeader", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_Firmware {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_Firmware", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_M0 {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_M0", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_M2 {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_M2", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_MConditionWarning {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_MConditionWarning", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_Mode {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_Mode", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_SerialNumber {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_SerialNumber", resourceCulture);
            }
        }
        
        internal static string DeviceInfoViewModel_Title {
            get {
                return ResourceManager.GetString("DeviceInfoViewModel_Title", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_BadTargetPaletteMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_BadTargetPaletteMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_CalibratingStatus {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_CalibratingStatus", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_CalibrationErrorMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_CalibrationErrorMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_DialogTitle {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_DialogTitle", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_DontShowAgain {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_DontShowAgain", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_M0IlluminationModeCannotChangeMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_M0IlluminationModeCannotChangeMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_M2IlluminationModeCannotChangeMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_M2IlluminationModeCannotChangeMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_M3IlluminationModeCannotChangeMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_M3IlluminationModeCannotChangeMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_MeasuringStatus {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_MeasuringStatus", resourceCulture);
            }
        }

        internal static string DeviceMeasurementWatcher_NoContextPalette {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_NoContextPalette", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_WrongModeCanChangeMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_WrongModeCanChangeMessage", resourceCulture);
            }
        }
        
        internal static string DeviceMeasurementWatcher_WrongModeCannotChangeMessage {
            get {
                return ResourceManager.GetString("DeviceMeasurementWatcher_WrongModeCannotChangeMessage", resourceCulture);
            }
        }
        
        internal static string DeviceSelectionViewModel_DevicesHeader {
            get {
                return ResourceManager.GetString("DeviceSelectionViewModel_DevicesHeader", resourceCulture);
            }
        }
        
        internal static string DeviceSelectionViewModel_Name {
            get {
                return ResourceManager.GetString("DeviceSelectionViewModel_Name", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_CalibrationAppsHeader {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_CalibrationAppsHeader", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_CalibrationHeader {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_CalibrationHeader", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_DeviceLabel {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_DeviceLabel", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_Name {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_Name", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_NoAlralioApps {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_NoAlralioApps", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfileAgeFormat {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfileAgeFormat", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfileAgeLabel {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfileAgeLabel", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfileCommandLabelFormat {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfileCommandLabelFormat", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfileHeader {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfileHeader", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfileNameLabel {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfileNameLabel", resourceCulture);
            }
        }
        
        internal static string DisplayInfoViewModel_ProfilingHeader {
            get {
                return ResourceManager.GetString("DisplayInfoViewModel_ProfilingHeader", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_CalibratingMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_CalibratingMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_ConfirmInstructions {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_ConfirmInstructions", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_ConnectDeviceMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_ConnectDeviceMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_ConnectingMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_ConnectingMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_FailedMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_FailedMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_MainInstructions {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_MainInstructions", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_MeasuringMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_MeasuringMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_PleaseWait {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_PleaseWait", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_UploadingMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_UploadingMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_WaitForUserClickMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_WaitForUserClickMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileViewModel_WaitingMessage {
            get {
                return ResourceManager.GetString("DisplayProfileViewModel_WaitingMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileWarningViewModel_DetailedMessage {
            get {
                return ResourceManager.GetString("DisplayProfileWarningViewModel_DetailedMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileWarningViewModel_OldProfileMessage {
            get {
                return ResourceManager.GetString("DisplayProfileWarningViewModel_OldProfileMessage", resourceCulture);
            }
        }
        
        internal static string DisplayProfileWarningViewModel_OldProfileNoAppsMessage {
            get {
                return ResourceManager.GetString("DisplayProfileWarningViewModel_OldProfileNoAppsMessage", resourceCulture);
            }
        }
        
        internal static string DisplaySelectionViewModel_DisplaysHeader {
            get {
                return ResourceManager.GetString("DisplaySelectionViewModel_DisplaysHeader", resourceCulture);
            }
        }
        
        internal static string DisplaySelectionViewModel_MobileDisplaysHeader {
            get {
                return ResourceManager.GetString("DisplaySelectionViewModel_MobileDisplaysHeader", resourceCulture);
            }
        }
        
        internal static string DisplaySelectionViewModel_Name {
            get {
                return ResourceManager.GetString("DisplaySelectionViewModel_Name", resourceCulture);
            }
        }
        
        internal static string DisplaySelectionViewModel_PrimaryDisplayDescription {
            get {
                return ResourceManager.GetString("DisplaySelectionViewModel_PrimaryDisplayDescription", resourceCulture);
            }
        }
        
        internal static string DisplaySelectionViewModel_SecondaryDisplayDescription {
            get {
                return ResourceManager.GetString("DisplaySelectionViewModel_SecondaryDisplayDescription", resourceCulture);
            }
        }
        
        internal static string DownloadUpdatesBackgroundWorker_DownloadingProgressMessage {
            get {
                return ResourceManager.GetString("DownloadUpdatesBackgroundWorker_DownloadingProgressMessage", resourceCulture);
            }
        }
        
        internal static string DownloadUpdatesBackgroundWorker_WaitForDownloadProgressMessage {
            get {
                return ResourceManager.GetString("DownloadUpdatesBackgroundWorker_WaitForDownloadProgressMessage", resourceCulture);
            }
        }
        
        internal static string EasyExportActivationViewModel_ActivationInstructions {
            get {
                return ResourceManager.GetString("EasyExportActivationViewModel_ActivationInstructions", resourceCulture);
            }
        }
        
        internal static string EasyExportColorSpecResolver_AsAppropriate {
            get {
                return ResourceManager.GetString("EasyExportColorSpecResolver_AsAppropriate", resourceCulture);
            }
        }
        
        internal static string EasyExportContextModel_PluginDisplayCustom {
            get {
                return ResourceManager.GetString("EasyExportContextModel_PluginDisplayCustom", resourceCulture);
            }
        }
        
        internal static string EasyExportContextModel_PluginTooltip {
            get {
                return ResourceManager.GetString("EasyExportContextModel_PluginTooltip", resourceCulture);
            }
        }
        
        internal static string EasyExportContextModel_PluginTooltipNoPaths {
            get {
                return ResourceManager.GetString("EasyExportContextModel_PluginTooltipNoPaths", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_AddApplicationsInstructions {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_AddApplicationsInstructions", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_AlreadyKnownPlugin {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_AlreadyKnownPlugin", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_ExportBrowseInstructions {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_ExportBrowseInstructions", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_Find {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_Find", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_KnownPluginTitle {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_KnownPluginTitle", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_NotAPlugin {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_NotAPlugin", resourceCulture);
            }
        }
        
        internal static string EasyExportCustomViewModel_NotAPluginTitle {
            get {
                return ResourceManager.GetString("EasyExportCustomViewModel_NotAPluginTitle", resourceCulture);
            }
        }
        
        internal static string EasyExportOptionsViewModel_FandeckCount {
            get {
                return ResourceManager.GetString("EasyExportOptionsViewModel_FandeckCount", resourceCulture);
            }
        }

        internal static string EasyExportOptionsViewModel_LocalUpdates {
            get {
                return ResourceManager.GetString("EasyExportOptionsViewModel_LocalUpdates", resourceCulture);
            }
        }
        
        internal static string EasyExportProgressViewModel_CloseButtonText {
            get {
                return ResourceManager.GetString("EasyExportProgressViewModel_CloseButtonText", resourceCulture);
            }
        }
        
        internal static string EasyExportProgressViewModel_DoneButtonText {
            get {
                return ResourceManager.GetString("EasyExportProgressViewModel_DoneButtonText", resourceCulture);
            }
        }
        
        internal static string EasyExportProgressViewModel_PLIVE_Downloading {
            get {
                return ResourceManager.GetString("EasyExportProgressViewModel_PLIVE_Downloading", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_CloseButtonText {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_CloseButtonText", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_DeactivationMessage {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_DeactivationMessage", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_DeactivationTitle {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_DeactivationTitle", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_ExitButtonText {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_ExitButtonText", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_No {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_No", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_TrialButtonText_Begin {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_TrialButtonText_Begin", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_TrialButtonText_Continue {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_TrialButtonText_Continue", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_TrialText_Expired {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_TrialText_Expired", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_TrialText_NotStarted {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_TrialText_NotStarted", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_TrialText_Remaining {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_TrialText_Remaining", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_WelcomeText {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_WelcomeText", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_WelcomeText_NextInstructions {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_WelcomeText_NextInstructions", resourceCulture);
            }
        }
        
        internal static string EasyExportWelcomeViewModel_Yes {
            get {
                return ResourceManager.GetString("EasyExportWelcomeViewModel_Yes", resourceCulture);
            }
        }
        
        internal static string ExportCmykToDeviceViewModel_DialogTitle {
            get {
                return ResourceManager.GetString("ExportCmykToDeviceViewModel_DialogTitle", resourceCulture);
            }
        }
        
        internal static string ExportPreferences_DisplayName {
            get {
                return ResourceManager.GetString("ExportPreferences_DisplayName", resourceCulture);
            }
        }
        
        internal static string ExportStyleGuideCommandItem_DialogTitle {
            get {
                return ResourceManager.GetString("ExportStyleGuideCommandItem_DialogTitle", resourceCulture);
            }
        }
        
        internal static string ExportStyleGuideCommandItem_DisplayName {
            get {
                return ResourceManager.GetString("ExportStyleGuideCommandItem_DisplayName", resourceCulture);
            }
        }
        
        internal static string ExportStyleGuideCommandItem_FileType {
            get {
                return ResourceManager.GetString("ExportStyleGuideCommandItem_FileType", resourceCulture);
            }
        }
        
        internal static string FanDeckListViewModel_NotBridged {
            get {
                return ResourceManager.GetString("FanDeckListViewModel_NotBridged", resourceCulture);
            }
        }
        
        internal static string FanDeckTypeSelectionViewModel_Name {
            get {
                return ResourceManager.GetString("FanDeckTypeSelectionViewModel_Name", resourceCulture);
            }
        }
        
        internal static string LegacyFandeckSearchingForContext_Message {
            get {
                return ResourceManager.GetString("LegacyFandeckSearchingForContext_Message", resourceCulture);
            }
        }
        
        internal static string LegacyFandeckSearchingForContext_ProgressMessage {
            get {
                return ResourceManager.GetString("LegacyFandeckSearchingForContext_ProgressMessage", resourceCulture);
            }
        }
        
        internal static string MainMenuViewModel_SaveAsOptionsButtonTitle {
            get {
                return ResourceManager.GetString("MainMenuViewModel_SaveAsOptionsButtonTitle", resourceCulture);
            }
        }
        
        internal static string MainMenuViewModel_SocialMenuSigningInText {
            get {
                return ResourceManager.GetString("MainMenuViewModel_SocialMenuSigningInText", resourceCulture);
            }
        }
        
        internal static string MainMenuViewModel_SocialMenuSignInText {
            get {
                return ResourceManager.GetString("MainMenuViewModel_SocialMenuSignInText", resourceCulture);
            }
        }
        
        internal static string MainMenuViewModel_SocialMenuSignOutText {
            get {
                return ResourceManager.GetString("MainMenuViewModel_SocialMenuSignOutText", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelection_LoadingColorsStatus {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelection_LoadingColorsStatus", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelectionViewModel_CalibrateButtonText {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelectionViewModel_CalibrateButtonText", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelectionViewModel_DevicesGroup {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelectionViewModel_DevicesGroup", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelectionViewModel_Measuring {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelectionViewModel_Measuring", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelectionViewModel_NotReadyToMeasure {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelectionViewModel_NotReadyToMeasure", resourceCulture);
            }
        }
        
        internal static string MeasurementDeviceSelectionViewModel_Warning {
            get {
                return ResourceManager.GetString("MeasurementDeviceSelectionViewModel_Warning", resourceCulture);
            }
        }
        
        internal static string ZenviraCmykExportCommandItem_DisplayName {
            get {
                return ResourceManager.GetString("ZenviraCmykExportCommandItem_DisplayName", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_CannotHideMessage {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_CannotHideMessage", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_DeletePrompt {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_DeletePrompt", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_HiddenUpdate_Multiple {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_HiddenUpdate_Multiple", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_HiddenUpdate_Single {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_HiddenUpdate_Single", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_HideUpdatesPrompt {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_HideUpdatesPrompt", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_ZenviraDependGroup {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_ZenviraDependGroup", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveListUpdatesViewModel_ZenviraMasterGroup {
            get {
                return ResourceManager.GetString("ZenviraLiveListUpdatesViewModel_ZenviraMasterGroup", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_ErrorActivationKey {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_ErrorActivationKey", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_ErrorMachineCode {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_ErrorMachineCode", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_NoServersError {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_NoServersError", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_NoServersFullError {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_NoServersFullError", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_SignInError {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_SignInError", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInModel_SignInError_CannotReachServers {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInModel_SignInError_CannotReachServers", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInViewModel_NeedsActivation {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInViewModel_NeedsActivation", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveSignInViewModel_ProvideCredentials {
            get {
                return ResourceManager.GetString("ZenviraLiveSignInViewModel_ProvideCredentials", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_ApplyUpdates_Instructions {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_ApplyUpdates_Instructions", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_ApplyUpdates_Status {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_ApplyUpdates_Status", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_DownloadUpdates_Status {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_DownloadUpdates_Status", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Instructions {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Instructions", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Status {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_GetUpdateListFromServer_Status", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_InitialSignInPrompt {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_InitialSignInPrompt", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_NoAppliableUpdatesMessage {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_NoAppliableUpdatesMessage", resourceCulture);
            }
        }
        
        internal static string ZenviraLiveUpdateProcessor_SetUpdateDescriptions_Instructions {
            get {
                return ResourceManager.GetString("ZenviraLiveUpdateProcessor_SetUpdateDescriptions_Instructions", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_DefaultToleranceName {
            get {
                return ResourceManager.GetString("PreferencesViewModel_DefaultToleranceName", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_Interval_Daily {
            get {
                return ResourceManager.GetString("PreferencesViewModel_Interval_Daily", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_Interval_Monthly {
            get {
                return ResourceManager.GetString("PreferencesViewModel_Interval_Monthly", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_Interval_Never {
            get {
                return ResourceManager.GetString("PreferencesViewModel_Interval_Never", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_Interval_Weekly {
            get {
                return ResourceManager.GetString("PreferencesViewModel_Interval_Weekly", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_SignIn {
            get {
                return ResourceManager.GetString("PreferencesViewModel_SignIn", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_SigningIn {
            get {
                return ResourceManager.GetString("PreferencesViewModel_SigningIn", resourceCulture);
            }
        }
        
        internal static string PreferencesViewModel_SignOut {
            get {
                return ResourceManager.GetString("PreferencesViewModel_SignOut", resourceCulture);
            }
        }
        
        internal static string ProfileAppSelection_NoSelectedApp {
            get {
                return ResourceManager.GetString("ProfileAppSelection_NoSelectedApp", resourceCulture);
            }
        }
        
        internal static string ProfileAppSelectionViewModel_Name {
            get {
                return ResourceManager.GetString("ProfileAppSelectionViewModel_Name", resourceCulture);
            }
        }
        
        internal static string ProfileAppSelectionViewModel_ProfileAppsHeader {
            get {
                return ResourceManager.GetString("ProfileAppSelectionViewModel_ProfileAppsHeader", resourceCulture);
            }
        }
        
        internal static string SaveAsMenuViewModel_DialogTitle {
            get {
                return ResourceManager.GetString("SaveAsMenuViewModel_DialogTitle", resourceCulture);
            }
        }

        internal static string SearchPanelViewModel_SearchToolTip {
            get {
                return ResourceManager.GetString("SearchPanelViewModel_SearchToolTip", resourceCulture);
            }
        }

        internal static string SocialExportCommandItem_DisplayName {
            get {
                return ResourceManager.GetString("SocialExportCommandItem_DisplayName", resourceCulture);
            }
        }
        
        internal static string SocialFileDownloadActivityItem_CouldntLoadFandeck {
            get {
                return ResourceManager.GetString("SocialFileDownloadActivityItem_CouldntLoadFandeck", resourceCulture);
            }
        }
        
        internal static string SocialFileDownloadActivityItem_ProgressMessage {
            get {
                return ResourceManager.GetString("SocialFileDownloadActivityItem_ProgressMessage", resourceCulture);
            }
        }
        
        internal static string SocialFileUploadActivityItem_ProgressMessage {
            get {
                return ResourceManager.GetString("SocialFileUploadActivityItem_ProgressMessage", resourceCulture);
            }
        }
        
        internal static string SocialNoItemsToDownload_Message {
            get {
                return ResourceManager.GetString("SocialNoItemsToDownload_Message", resourceCulture);
            }
        }
        
        internal static string SocialNoItemsToDownload_Title {
            get {
                return ResourceManager.GetString("SocialNoItemsToDownload_Title", resourceCulture);
            }
        }
        
        internal static string SocialUploadPaletteViewModel_SavingBridge {
            get {
                return ResourceManager.GetString("SocialUploadPaletteViewModel_SavingBridge", resourceCulture);
            }
        }
        
        internal static string WorkflowAppExportCommandItem_DisplayName {
            get {
                return ResourceManager.GetString("WorkflowAppExportCommandItem_DisplayName", resourceCulture);
            }
        }
        
        internal static string WorkflowAppExportCommandItem_ManagerDisplayName {
            get {
                return ResourceManager.GetString("WorkflowAppExportCommandItem_ManagerDisplayName", resourceCulture);
            }
        }
    }
}
