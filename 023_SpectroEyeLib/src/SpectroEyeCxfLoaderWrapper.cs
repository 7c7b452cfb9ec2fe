using System;
using System.Collections.Generic;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Utility;
using CxFLoader;
using System.Text;

namespace SpectroEyeLib
{
    /// <summary>
    /// reusable class that can be used in other projects that will upload a .cxf file to a device
    /// along with any required input interactions.
    /// </summary>
    public class SpectroEyeCxfLoaderWrapper : ISpectroEyeCxfLoaderWrapper, IProgressListener
    {
        private const string DebugPrefix = "SpectroEyeCxfLoaderWrapper: ";
        private readonly IStringUtility _stringUtility;

        /// <summary>
        /// should only ever be unit-test accessible
        /// </summary>
        /// <param name="stringUtility"></param>
        public SpectroEyeCxfLoaderWrapper(IStringUtility stringUtility)
        {
            _stringUtility = stringUtility;
        }

        public event Action<double> UploadProgressUpdated;

        private static readonly List<Language> DefaultLanguages = new List<Language>
        {
            Language.eEnglish,
            Language.eFrench,
            Language.eItalian,
            Language.eGerman,
            Language.eSpanish,
            Language.eChinese
        };

        /// <summary>
        /// does the rest of the logic to return the true/null/false return value since mono
        /// doesn't tell us what the right value was when it returns false
        /// </summary>
        /// <param name="result"></param>
        public bool? ConvertEnumResultToBool(DeviceUploadResults result)
        {
            switch (result)
            {
                case DeviceUploadResults.Succeeded:
                    return true;
                case DeviceUploadResults.Failed:
                    return false;
                case DeviceUploadResults.Cancelled:
                    return null;
                case DeviceUploadResults.DeviceAllSlotsFull:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("result");
            }
        }

        /// <summary>
        /// performs all the logic to find the right slot to put the libary or prompt the user for which
        /// one to overwrite and formats the spectroeye if prompted to do so.
        /// </summary>
        /// <param name="cxfFilePath">the file path to the cxf file to put on the device</param>
        /// <param name="portName">the com port id to use ot communicate SpectroEye</param>
        /// <param name="baudRate">the correct BaudRate for the SpectroEye device</param>
        /// <param name="palette">the color library object to put on the device</param>
        /// <param name="logBuilder">a stringbuilder used to log things that might be wrong during processing</param>
        /// <param name="manualSlotSelectAction">a method to prompt the user for which slot to put the library in.</param>
        /// <param name="formatDrivePromptAction">a method to prompt the user for whether or not to format the drive which removes other
        /// libraries that might be on the device.</param>
        /// <returns>true if the upload worked</returns>
        public DeviceUploadResults UploadCxfToDevice(string cxfFilePath, string portName, int baudRate, IPalette palette, StringBuilder logBuilder,
            Func<IDictionary<SpectroEyeSlots, string>, SpectroEyeOverwriteDataDecision> manualSlotSelectAction, FormatDrivePromptDelegate formatDrivePromptAction)
        {
            // A failed connection returns Failed before any command is sent, so no prompt is shown
            // to the user.
            Connection connection;
            if (!CreateConnection(portName, baudRate, logBuilder, out connection))
            {
                return DeviceUploadResults.Failed;
            }

            // Building the selectors before the space check lets a format-and-retry reuse the same
            // slot selection as the normal path.
            SpectroEyeLibraryTypeSelection libraryTypeSelector;
            SpectroEyeSlotSelection slotSelector;
            CreateSelectors(palette, logBuilder, out libraryTypeSelector, out slotSelector);

            DeviceUploadResults uploadResult;
            // When space is short this returns false and the result of the format prompt is the
            // final result; the retry after a format picks its slot on the formatted drive.
            if (!CheckDeviceFreeSpace(cxfFilePath, logBuilder, connection, formatDrivePromptAction, libraryTypeSelector,
                slotSelector, out uploadResult))
            {
                return uploadResult;
            }

            // Slot selection runs only after the space check, so the user is never asked to pick a
            // slot on a device that is about to be formatted.
            uploadResult = HandleUploadSlotSelection(palette, logBuilder, manualSlotSelectAction, connection, slotSelector);
            if (uploadResult != DeviceUploadResults.Succeeded) return uploadResult;

            uploadResult = InstallColorLibrary(cxfFilePath, connection, logBuilder, libraryTypeSelector, slotSelector,
                formatDrivePromptAction);
            return uploadResult;
        }

        /// <summary>
        /// Reports false when the serial connection did not come up; the caller maps that to
        /// DeviceUploadResults.Failed.
        /// </summary>
        private static bool CreateConnection(string portName, int baudRate, StringBuilder logBuilder, out Connection connection)
        {
            var connectionChannel = new CxFLoader.SerialConnection(portName, baudRate);
            connection = new Connection(Connection.DeviceType.eSpectroEye, connectionChannel) { LogInterface = new StringBuilderLogger(logBuilder) };
            if (!connection.Connected)
            {
                return false;
            }
            return true;
        }

        private static void CreateSelectors(IPalette palette, StringBuilder logBuilder, out SpectroEyeLibraryTypeSelection libraryTypeSelector, out SpectroEyeSlotSelection slotSelector)
        {
            libraryTypeSelector = new SpectroEyeLibraryTypeSelection();
            // slotSelector stays null when the colour count needs no slot, and every later step
            // treats null as "no slot choice".
            slotSelector = libraryTypeSelector.IsSlotSelectionRequired(palette.Colors.Count) ? new SpectroEyeSlotSelection(logBuilder) : null;
        }

        private bool CheckDeviceFreeSpace(string cxfFilePath, StringBuilder logBuilder, Connection connection, FormatDrivePromptDelegate formatDrivePromptAction,
            SpectroEyeLibraryTypeSelection libraryTypeSelector, SpectroEyeSlotSelection slotSelector, out DeviceUploadResults uploadResult)
        {
            var diskSpaceCommand = new CheckDiskSpaceCommand(cxfFilePath, null, libraryTypeSelector);
            connection.SendCommand(diskSpaceCommand, null);
            if (!diskSpaceCommand.DiskInfo.EnoughDiskSpace)
            {
                uploadResult = PromptToFormatDrive(cxfFilePath, connection, logBuilder, libraryTypeSelector, slotSelector, formatDrivePromptAction);
                return false;
            }
            // NotSet here only means "carry on"; the caller ignores it when this returns true.
            uploadResult = DeviceUploadResults.NotSet;
            return true;
        }

        private DeviceUploadResults HandleUploadSlotSelection(IPalette palette, StringBuilder logBuilder, Func<IDictionary<SpectroEyeSlots, string>, SpectroEyeOverwriteDataDecision> manualSlotSelectAction, Connection connection, SpectroEyeSlotSelection slotSelector)
        {
            // A null selector means the library type has no slots, so there is nothing to choose
            // and the step succeeds.
            if (slotSelector != null)
            {
                // The title is stripped to low ASCII before it goes to the device.
                var paletteTitle = _stringUtility.StripNonLowAsciiChars(palette.Name);
                // NotSet means every slot is taken, and only then is the user asked which slot to
                // overwrite.
                if (slotSelector.SelectNextFreeSlot(paletteTitle, connection) == SpectroEyeSlots.NotSet)
                {
                    // With no prompt available the upload stops as DeviceAllSlotsFull rather than
                    // overwriting anything.
                    if (manualSlotSelectAction == null)
                    {
                        logBuilder.AppendFormat("{0}: No free slot to use on the device, and not able prompt user to pick a slot", DebugPrefix);
                        return DeviceUploadResults.DeviceAllSlotsFull;
                    }
                    var overwriteDataDecision = manualSlotSelectAction.Invoke(slotSelector.LastOccupiedSlotMap);
                    // A null decision is treated the same as the user declining, so both give
                    // Cancelled.
                    if (overwriteDataDecision == null || overwriteDataDecision.ShouldOverwriteSlot == false)
                    {
                        logBuilder.AppendFormat("{0}: User cancelled manual slot selection", DebugPrefix);
                        return DeviceUploadResults.Cancelled;
                    }
                    logBuilder.AppendFormat("{0}: User chose to overwrite slot {1}", DebugPrefix, overwriteDataDecision.SlotNumberToOverwrite);
                    // The user's choice goes into the selector, and the install command reads it
                    // from there.
                    slotSelector.SlotNumberToSelect = overwriteDataDecision.SlotNumberToOverwrite;
                }
            }
            return DeviceUploadResults.Succeeded;
        }

        private DeviceUploadResults InstallColorLibrary(string cxfFilePath, Connection connection, StringBuilder logBuilder, SpectroEyeLibraryTypeSelection libraryTypeSelector, SpectroEyeSlotSelection slotSelector, FormatDrivePromptDelegate formatDrivePromptAction)
        {
            var installLibraryCommand = new InstallColorLibraryCommand(cxfFilePath, libraryTypeSelector, slotSelector, null);
            try
            {
                // Passing this as listener routes device progress through CurrentProgress to
                // UploadProgressUpdated.
                connection.SendCommand(installLibraryCommand, progressListener: this);
            }
            catch (Exception ex)
            {
                // Only ColorLibraryException gets special handling; any other exception, or a
                // NotSet result, is logged and gives Failed.
                var colorLibraryException = ex as ColorLibraryException;
                if (colorLibraryException != null)
                {
                    var innerFuncResult = HandleColorLibraryException(cxfFilePath, connection, logBuilder, libraryTypeSelector,
                        slotSelector, formatDrivePromptAction, colorLibraryException);
                    // NotSet means the error was not the out-of-space case, so it falls through to
                    // the generic failure.
                    if (innerFuncResult != DeviceUploadResults.NotSet) return innerFuncResult;
                }

                logBuilder.AppendFormat("{0}: Error sending install library command:{1}{2}", DebugPrefix, Environment.NewLine, ex);
                return DeviceUploadResults.Failed;
            }
            return DeviceUploadResults.Succeeded;
        }

        /// <summary>
        /// Returns NotSet for every error code except NotEnoughSpaceOnDevice, which leads to the
        /// format prompt.
        /// </summary>
        private DeviceUploadResults HandleColorLibraryException(string cxfFilePath, Connection connection, StringBuilder logBuilder, SpectroEyeLibraryTypeSelection libraryTypeSelector, SpectroEyeSlotSelection slotSelector, FormatDrivePromptDelegate formatDrivePromptAction, ColorLibraryException exc)
        {
            if (exc.ErrorCode != ColorLibraryException.Code.eOutOfSpace) return DeviceUploadResults.NotSet;
            return PromptToFormatDrive(cxfFilePath, connection, logBuilder, libraryTypeSelector, slotSelector, formatDrivePromptAction);
        }

        private DeviceUploadResults PromptToFormatDrive(string cxfFilePath, Connection connection, StringBuilder logBuilder, SpectroEyeLibraryTypeSelection libraryTypeSelector, SpectroEyeSlotSelection slotSelector,
            FormatDrivePromptDelegate formatDrivePromptAction)
        {
            // With no prompt delegate the device is never formatted, and the result is
            // DeviceAllSlotsFull.
            if (formatDrivePromptAction == null)
            {
                logBuilder.AppendFormat("{0}: Device is out of space, and not able to prompt user to format the drive", DebugPrefix);
                return DeviceUploadResults.DeviceAllSlotsFull;
            }
            // The prompt is told whether the instrument language is outside DefaultLanguages, so
            // the user can be warned before formatting.
            var languageWouldBeDeleted = LanguageWouldBeDeleted(connection);
            var userWantsToFormat = formatDrivePromptAction.Invoke(languageWouldBeDeleted);
            // A null answer from the prompt counts as a refusal, the same as false.
            if (userWantsToFormat == true)
            {
                logBuilder.AppendFormat("{0}: Formatting drive after confirmed with user", DebugPrefix);
                var colorGuideDriveFormatter = new SpectroEyeDriveFormatter();
                colorGuideDriveFormatter.FormatColorGuideDrive(connection);
                // The formatted drive holds no colour guide, so the first free slot is taken.
                if (slotSelector != null)
                {
                    slotSelector.SelectNextFreeSlot(null, connection);
                }
                // The retry passes a null format prompt, so a second out-of-space error gives
                // DeviceAllSlotsFull instead of prompting to format again.
                return InstallColorLibrary(cxfFilePath, connection, logBuilder, libraryTypeSelector, slotSelector, null);
            }
            logBuilder.AppendFormat("{0}: User cancelled drive format prompt", DebugPrefix);
            return DeviceUploadResults.Cancelled;
        }

        private static bool LanguageWouldBeDeleted(Connection connection)
        {
            var getLanguageCommand = new GetLanguageCommand();
            connection.SendCommand(getLanguageCommand, null);
            // True when the current language is not one of the six defaults.
            return !DefaultLanguages.Contains(getLanguageCommand.InstrumentLanguage);
        }

        private void FireUploadProgressUpdated(double progress)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            var handler = UploadProgressUpdated;
            if (handler != null) handler(progress);
        }

        public void CurrentProgress(double progress)
        {
            FireUploadProgressUpdated(progress);
        }
    }
}
