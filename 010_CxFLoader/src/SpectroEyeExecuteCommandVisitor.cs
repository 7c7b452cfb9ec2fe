/*
 * Executes commands on a SpectroEye instrument. Each Visit method except the language query
 * reserves the shared channel, changes to the drive and directory it needs, calls the instrument,
 * and unreserves in a finally block even when the call throws. Listing visits route each found
 * library through LibraryFoundHandler into the command's AddLibrary, which updates the file
 * manager's static installed lists. Install and disk-check visits first convert the CxF file with
 * a SpectroEyeFileManager built from the instrument's calibration space, then act on the converted
 * file. Connection builds a new visitor for each SendCommand call, so colorLibraries accumulates
 * within one visit only.
 */
using SpectroEyeFileHandler;
using System;
using System.Collections.Generic;

namespace CxFLoader
{
    class SpectroEyeExecuteCommandVisitor : ICommandVisitor
    {
        private IProgressListener progressListener;

        private SpectroEye instrument;
        private ICommunicationChannel connection;

        /// <summary>
        /// Created on first use by ColorGuideFoundHandler and only ever grown; it collects the
        /// files found by the full listing pass.
        /// </summary>
        private List<ColorLibraryInfo> colorLibraries;

        /// <summary>
        /// Constructor
        /// </summary>
        public SpectroEyeExecuteCommandVisitor(SpectroEye instrument, ICommunicationChannel connection, IProgressListener progressListener)
        {
            this.instrument = instrument;
            this.connection = connection;
            this.progressListener = progressListener;
        }

        /// <summary>
        /// After the slot pass, this overwrites the InstalledGolorGuides value that the command's
        /// AddLibrary set, so the property ends up holding every listed file name. The first flag
        /// is ignored.
        /// </summary>
        private void ColorGuideFoundHandler(ColorLibraryInfo libraryInfo, bool first)
        {
            if (colorLibraries == null)
            {
                colorLibraries = new List<ColorLibraryInfo>();
            }

            colorLibraries.Add(libraryInfo);

            List<string> colorLibraryFiles = new List<string>();
            foreach (ColorLibraryInfo info in colorLibraries)
            {
                colorLibraryFiles.Add(info.Filename);
            }

            SpectroEyeFileHandler.SpectroEyeFileManager.InstalledGolorGuides = colorLibraryFiles.AsReadOnly();
        }

        #region ICommandVisitor Members

        /// <summary>
        /// VisitGetColorGuidesCommand
        /// </summary>
        /// <param name="getColorGuidesCommand"></param>
        public void VisitGetColorGuidesCommand(GetColorGuidesCommand getColorGuidesCommand)
        {
            // Reserve is called before the try, so if it throws, Unreserve is not called for a
            // reservation that was never made.
            connection.Reserve();
            try
            {
                instrument.ChangeDirectory(connection, SpectroEyeDirectoryInfo.COLORGUIDE_DRIVE, SpectroEyeDirectoryInfo.COLORGUIDE_DIRECTORY);

                // Forwards each found library to the command's AddLibrary, which fills
                // ColorLibraries.
                LibraryFoundHandler handler = new LibraryFoundHandler(getColorGuidesCommand);

                try
                {       
                    // Try new method (retrieve slot info from each file) first
                    List<int> slots = new List<int>();
                    // Covers slots from Settings.ColorGuideBaseSlotNumber to 20 inclusive. With a
                    // base of 1 that is 20 slots, and a base above 20 gives an empty list.
                    for (int i=Settings.ColorGuideBaseSlotNumber; i<=20; i++)
                    {
                        slots.Add(i);
                    }
                    // In the slot pass, slot libraries go into the command. The full listing that
                    // follows only feeds ColorGuideFoundHandler, so on this path the command's
                    // list holds only slot results.
                    instrument.GetFileForSlot(connection, handler.LibraryFound, progressListener, slots);

                    instrument.ListFiles(connection, ColorGuideFoundHandler, progressListener, false);

                    // If no exception, assume instrument supports colour library slots
                    instrument.SupportsColorLibrarySlots = true;
                }
                catch (Exception)
                {
                    // Records the lack of slot support, so setSlot skips slot selection on later
                    // installs through the same instrument; the fallback listing feeds the command
                    // directly.
                    instrument.SupportsColorLibrarySlots = false;
                    
                    // Old instrument. Revert to old method.
                    instrument.ListFiles(connection, handler.LibraryFound, progressListener, false);
                }
            }
            finally
            {
                connection.Unreserve();
            }
        }

        public void VisitGetReferenceLibrariesCommand(GetReferenceLibrariesCommand getReferenceLibrariesCommand)
        {
            connection.Reserve();
            try
            {
                LibraryFoundHandler handler = new LibraryFoundHandler(getReferenceLibrariesCommand);

                // Unlike the color-guide listing, no slot probing happens here.
                instrument.ChangeDirectory(connection, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DRIVE, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DIRECTORY);
                instrument.ListFiles(connection, handler.LibraryFound, progressListener, true);   // hide unsupported
            }
            finally
            {
                connection.Unreserve();
            }
        }

        /// <returns>false if operation cancelled, true otherwise</returns>
        private bool setSlot(ISpectroEyeFile file, ISlotSelection slotSelection)
        {
            // Each early return leaves file.Slot untouched and lets the install continue.
            if (!file.HasSlots)
            {
                return true;    // No slot
            }

            if (slotSelection == null)
            {
                return true;    // No selection of slot
            }

            if (!instrument.SupportsColorLibrarySlots)
            {
                return true;    // Instrument does not support slots
            }

            // Seeds the prompt with the base slot; the selection may change it through the ref
            // parameter.
            short slot = (short)Settings.ColorGuideBaseSlotNumber;
            bool selected = slotSelection.SelectSlot(ref slot);

            // Clamps whatever the selection returned to 1–20, so 0 becomes 1 and 25 becomes 20.
            // The clamped slot is stored even when the selection was cancelled.
            if (slot < 1)
            {
                slot = 1;
            }
            if (slot > 20)
            {
                slot = 20;
            }

            file.Slot = slot;

            return selected;    // false if operation cancelled
        }

        /// <summary>
        /// VisitCheckDiskSpaceCommand
        /// </summary>
        /// <param name="checkDiskSpaceCommand"></param>
        public void VisitCheckDiskSpaceCommand(CheckDiskSpaceCommand checkDiskSpaceCommand)
        {
            connection.Reserve();
            try
            {
                // Built for each visit with the instrument's calibration space.
                SpectroEyeFileManager fileManager = new SpectroEyeFileManager(instrument.DeviceCalibrationSpace);

                // Convert cxf file to remote file
                ISpectroEyeFile remoteFile = fileManager.CxFToSpectroEye(checkDiskSpaceCommand.FileName, checkDiskSpaceCommand.GroupSelection, checkDiskSpaceCommand.LibraryTypeSelection);
                // A null result ends the visit with DiskInfo left unset; the finally block still
                // unreserves.
                if (remoteFile == null)
                {
                    return;
                }          

                // Space is checked on the drive and directory that the converted file targets.
                instrument.ChangeDirectory(connection, remoteFile.DeviceDrive, remoteFile.DeviceDirectory);

                IDiskInfo diskInfo = instrument.CheckDiskSpace(connection, remoteFile);
                checkDiskSpaceCommand.DiskInfo = diskInfo;

            }
            finally
            {
                connection.Unreserve();
            }
        }

        /// <summary>
        /// VisitInstallColorLibraryCommand
        /// </summary>
        /// <param name="installColorLibraryCommand"></param>
        public void VisitInstallColorLibraryCommand(InstallColorLibraryCommand installColorLibraryCommand)
        {
            connection.Reserve();
            try
            {
                SpectroEyeFileManager fileManager = new SpectroEyeFileManager(instrument.DeviceCalibrationSpace);

                // Convert cxf file to remote file
                ISpectroEyeFile remoteFile = fileManager.CxFToSpectroEye(installColorLibraryCommand.FileName, installColorLibraryCommand.GroupSelection, installColorLibraryCommand.LibraryTypeSelection);
                // A null conversion result ends the install quietly, with nothing sent.
                if (remoteFile == null)
                {
                    return;
                }

                // Slot choice happens after conversion and before any directory change or
                // transfer, so a cancel leaves the device untouched.
                bool success = setSlot(remoteFile, installColorLibraryCommand.SlotSelection);
                if (!success)
                {
                    return;     // Operation cancelled
                }
                
                instrument.ChangeDirectory(connection, remoteFile.DeviceDrive, remoteFile.DeviceDirectory);

                // Sends the converted file to the instrument, reporting progress to the listener.
                instrument.InstallColorLibrary(connection, remoteFile, progressListener);
            }
            finally
            {
                connection.Unreserve();
            }
        }
        #endregion
        /// <summary>
        /// VisitDeleteCommand
        /// </summary>
        public void VisitDeleteCommand(DeleteCommand deleteCommand)
        {
            connection.Reserve();
            try
            {
                // Deletion always targets the reference-library directory, whatever kind of
                // library the name refers to.
                instrument.ChangeDirectory(connection, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DRIVE, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DIRECTORY);
                instrument.DeleteColorLibrary(connection, deleteCommand.ColorLibrary);
            }
            finally
            {
                connection.Unreserve();
            }
        }

        /// <summary>
        /// VisitRetrieveColorLibraryCommand
        /// </summary>
        public void VisitRetrieveColorLibraryCommand(RetrieveReferenceLibraryCommand retrieveReferenceLibraryCommand)
        {
            connection.Reserve();
            try
            {
                // Reads from the reference-library directory and writes to the command's local
                // directory under its output file name.
                instrument.ChangeDirectory(connection, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DRIVE, SpectroEyeDirectoryInfo.REFERENCE_LIBRARY_DIRECTORY);
                instrument.RetrieveColorLibrary(connection, retrieveReferenceLibraryCommand.ReferenceLibraryName, retrieveReferenceLibraryCommand.Directory, retrieveReferenceLibraryCommand.OutputFilename, progressListener);
            }
            finally
            {
                connection.Unreserve();
            }
        }

        /// <summary>
        /// VisitFormatDriveCommand
        /// </summary>
        /// <param name="formatDriveCommand"></param>
        public void VisitFormatDriveCommand(FormatDriveCommand formatDriveCommand)
        {
            connection.Reserve();
            try
            {
                // There is no directory change first; the drive name goes to the instrument as
                // given.
                instrument.FormatDrive(connection, formatDriveCommand.Drive);
            }
            finally
            {
                connection.Unreserve();
            }
        }

        /// <summary>
        /// VisitGetLanguageCommand
        /// </summary>
        /// <param name="getLanguageCommand"></param>
        public void VisitGetLanguageCommand(GetLanguageCommand getLanguageCommand)
        {
            // Stores the language in the command synchronously, for the caller to read afterwards.
            getLanguageCommand.InstrumentLanguage = instrument.GetLanguage(connection);
        }

        /// <summary>
        /// Adapts an IColorLibraryCommand to the ColorLibraryFoundHandler signature, so instrument
        /// listing calls can feed either command type.
        /// </summary>
        class LibraryFoundHandler
        {
            private IColorLibraryCommand colorLibraryCommand;

            public LibraryFoundHandler(IColorLibraryCommand colorLibraryCommand)
            {
                this.colorLibraryCommand = colorLibraryCommand;
            }

            /// <summary>
            /// The firstLibrary flag is not used, and every library is passed on.
            /// </summary>
            public void LibraryFound(ColorLibraryInfo libraryInfo, bool firstLibrary)
            {
                colorLibraryCommand.AddLibrary(libraryInfo);
            }
        }
    }
}
