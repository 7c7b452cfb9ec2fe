/*
 * Drives an instrument's file system over an ICommunicationChannel using a line-based text
 * protocol. Each operation builds a SpectroEyeCommand, SendAndReceive frames it with wake-up
 * bytes, ';' and CR LF, checks the response header and returns a SpectroEyeResponse whose fields
 * are parsed in order. IsConnected fills name, serial number and firmware version, and the
 * firmware version later picks the CIELAB calibration space used when converting downloaded data
 * to CxF. Uploads write 512-byte blocks with a checksum between file-create/access-start and
 * access-end commands; downloads read blocks until the device flags end of file. Stop sets a flag
 * after which every command returns an empty response.
 */
using System;
using System.Collections.Generic;
using System.Text;

using SpectroEyeFileHandler;

namespace CxFLoader
{
    internal class SpectroEye : IInstrument
    {
        /// <summary>
        /// Size in bytes of every block written or read; write offsets, padding and checksums all
        /// use it.
        /// </summary>
        private int BLOCK_SIZE = 512;
        private byte CR = 13;
        private byte LF = 10;

        private string name;
        private string serialNumber;
        private string firmwareVersion;
        private Language language;

        /// <summary>
        /// Set only by Stop; once set, SendAndReceive returns an empty response for every later
        /// command without touching the channel.
        /// </summary>
        private bool stopRequested;

        public event InstrumentLogHandler InstrumentLog;

        private bool supportsColorLibrarySlots;

        //--- public members ---

        public string Name
        {
            get { return name; }
        }
        public string SerialNumber
        {
            get { return serialNumber; }
        }
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
        }
        public Language Language
        {
            get { return language; }
        }

        public bool SupportsColorLibrarySlots
        {
            get
            {
                return supportsColorLibrarySlots;
            }

            set
            {
                supportsColorLibrarySlots = value;
            }
        }

        public XRGATransformer.CalibrationSpace DeviceCalibrationSpace
        {
            get
            {
                // The major version is the text before the first '.', e.g. "3.12" gives 3 and so
                // D65, "2.05" gives 2 and so D50. FirmwareVersion must already be filled by
                // IsConnected and contain a dot; otherwise IndexOf or Substring throws.
                string nspectrofoto = FirmwareVersion.Substring(0, FirmwareVersion.IndexOf('.'));
                if (Convert.ToInt16(nspectrofoto) < 3)
                {
                    // Before major version 3 the CIELAB color space was D50 based
                    return XRGATransformer.CalibrationSpace.eLabD50;
                }
                else
                {
                    // Starting with major version 3 the CIELAB color space is D65 based
                    return XRGATransformer.CalibrationSpace.eLabD65;
                }
            }
        }

        //--- methods ---
        #region init

        internal Language GetLanguage(ICommunicationChannel connection)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("5BD0", "5C");
            // A 1000 ms timeout, passed to the channel as a one-shot temporary timeout by
            // SendAndReceive.
            command.Timeout = 1000;
            SpectroEyeResponse response = SendAndReceive(connection, command);
            // The first payload byte is skipped; the second byte holds the language code.
            response.ParseByte();
            short languageCode = (short)response.ParseByte();
            return GetLanguageFromCode(languageCode);
        }

        private Language GetLanguageFromCode(short languageCode)
        {
            // Codes 0xD0 to 0xDF map to consecutive languages, 0xE8 to Bulgarian, and every other
            // code to eOther.
            switch (languageCode)
            {
                case 0xD0:
                    return Language.eEnglish;
                case 0xD1:
                    return Language.eGerman;
                case 0xD2:
                    return Language.eSpanish;
                case 0xD3:
                    return Language.eFrench;
                case 0xD4:
                    return Language.eItalian;
                case 0xD5:
                    return Language.eDutch;
                case 0xD6:
                    return Language.eSwedish;
                case 0xD7:
                    return Language.eFinnish;
                case 0xD8:
                    return Language.eJapanese;
                case 0xD9:
                    return Language.eDanish;
                case 0xDA:
                    return Language.eChinese;
                case 0xDB:
                    return Language.ePortuguese;
                case 0xDC:
                    return Language.eHungarian;
                case 0xDD:
                    return Language.eCzech;
                case 0xDE:
                    return Language.ePolish;
                case 0xDF:
                    return Language.eRussian;
                case 0xE8:
                    return Language.eBulgarian;
                default:
                    return Language.eOther;
            }
        }

        public bool IsConnected(ICommunicationChannel connection)
        {
            // Request device status (for checking connection)
            try
            {
                // Any exception in this block, such as a timeout or a port that cannot be opened,
                // makes the method report not connected rather than throw.
                string response = SendAndReceive(connection, new SpectroEyeCommand("2B", "")).ToString();
                // The length check guards Substring(0, 2) against one-character or empty replies;
                // only a reply starting with "31" counts as connected.
                if (response.Length > 1 && response.Substring(0, 2) == "31")
                {
                    FillInstrumentData(connection);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void FillInstrumentData(ICommunicationChannel connection)
        {
            // Sent outside the try, so a failure here propagates to IsConnected's catch; only
            // parsing errors are caught below.
            SpectroEyeResponse response = SendAndReceive(connection, new SpectroEyeCommand("B5", "B6"));
            try
            {
                // Fixed layout: 18-char name, 1-char type, 8-char date, a long serial number,
                // 12-char firmware. A parse failure keeps the fields filled so far and leaves
                // later ones with their previous values.
                this.name = response.ParseString(18);
                // Device type
                response.ParseString(1);
                // Date
                response.ParseString(8);
                // Serial no.
                int snr = response.ParseLong();
                this.serialNumber = Convert.ToString(snr);
                // Firmware version
                this.firmwareVersion = response.ParseString(12);
            }
            catch (CommunicationException)
            {
            }

        }

        #endregion

        #region color library transfer

        private void Progress(IProgressListener progressListener, double progress)
        {
            // Progress reporting is optional; a null listener is ignored.
            if (progressListener != null)
            {
                progressListener.CurrentProgress(progress);
            }
        }

        public void ListFiles(ICommunicationChannel channel, ColorLibraryFoundHandler handler, IProgressListener progressHandler, bool isReferenceLibrary)
        {
            // The reply to this command is kept only as raw text and is not parsed.
            SpectroEyeResponse response = SendAndReceive(channel, new SpectroEyeCommand("C800", "")); //discard without parsing
            String actualDirectoryResponse = FileActDirRequest(channel);
            Progress(progressHandler, 0.05);

            int fileCount = FileEntryCount(channel);
            Progress(progressHandler, 0.10);

            String result = response.ToString() + actualDirectoryResponse;
            for (int i = 0; i < fileCount; i++)
            {
                string filename = FileDOSEntryRequest(channel, i);
                Log("Filename: " + filename);
                // Empty names and names starting with '.' are not reported. The handler's second
                // argument is true only for index 0, so if entry 0 is skipped no call receives
                // true.
                if (filename.Length > 0 && filename[0] != '.')
                {
                    LibraryType libraryType = isReferenceLibrary ? LibraryType.eReferenceLibrary : LibraryType.eColorGuide;
                    handler.Invoke(new ColorLibraryInfo(libraryType, filename), i == 0);
                }
                // Progress runs from 0.1 toward 1.0, e.g. 10 entries at i = 5 gives 0.1 + 0.9 * 5
                // / 10 = 0.55.
                Progress(progressHandler,0.1 + 0.9 * i / fileCount);
            }
        }

        /// <summary>
        /// Finding Color library information in slot
        /// </summary>
        /// <param name="channel">Serial communication for reading</param>
        /// <param name="handler">Handling of color libraries in slot</param>
        /// <param name="progressHandler">Handling of GUI progress bar</param>
        public void GetFileForSlot(ICommunicationChannel channel, ColorLibraryFoundHandler handler, IProgressListener progressHandler, List<int> slots)
        {
            int i = 0;
            foreach (int slot in slots)
            {
                // The slot number is appended as two uppercase hex digits, e.g. slot 16 gives
                // "C84010".
                string command = "C840" + String.Format("{0:X2}", slot);
                SpectroEyeResponse response = SendAndReceive(channel, new SpectroEyeCommand(command, "C940"));
                // Reply layout: slot id byte, name length byte, name of that length, then a result
                // byte where 0 means a library is present.
                int slotId = response.ParseByte();
                int stringLength = response.ParseByte();
                string filename = response.ParseString(stringLength);
                int res = response.ParseByte();
                if (res == 0)
                {
                    // Fill slot with library name, type and slot id if library exist in slot
                    handler.Invoke(new ColorLibraryInfo(LibraryType.eColorGuide, "",filename, slotId), i == 0);
                }
                Log("Library name: " + filename);
                Progress(progressHandler, 0.1 + 0.9 * i / slots.Count);
                i++;
            }
        }

        /// <summary> Requests specifications of a file in the current directory /
        ///           of the current drive. Enables to find out if the file exists! </summary>
        /// <param name="filename">The name of the file to request specifications for</param>
        /// <returns>SpectroEyeFileInfo containing file size, date and time</returns>
        private SpectroEyeFileInfo FileDOSStatusRequest(ICommunicationChannel channel, string filename)
        {
            try
            {
                SpectroEyeCommand command = new SpectroEyeCommand("C816", "C902");
                command.AppendString(SpectroEye.GetDOSFileName(filename));
                // Correction because of inaccuracies in the output .srp-file
                double devisor = 1;
                // Contains is case-sensitive, so ".lib" or ".cgd" keeps a factor of 1; with ".LIB"
                // a reported size of 1000 becomes 4500.
                if (filename.Contains(".LIB")) { devisor = 4.5; }
                else if (filename.Contains(".CGD")) {devisor = 2; }
                SpectroEyeResponse response = SendAndReceive(channel, command);
                int size = response.ParseLong();
                size = (int)(size * devisor);
                String date = response.ParseDate();
                String time = response.ParseTime();
                // Both trailing bytes are read off the reply, but neither changes the returned
                // info.
                int pFast = response.ParseByte();
                int value = response.ParseByte();
                if (pFast == 1)
                {
                    // file found, but not opened (not enough handles available)
                }

                return new SpectroEyeFileInfo(size, date, time);
            }
            catch (Exception)
            {
                // Any failure, including a timeout or a device error reply, is reported as null,
                // which RetrieveColorLibrary treats as a missing file.
                return null;
            }
        }

        public void DeleteColorLibrary(ICommunicationChannel channel, string colorLibrary)
        {
            try
            {
                // The delete command carries only the 8.3 name, so the reference library drive and
                // directory are selected first.
                DirectoryInfo referenceLibraryDirectory = SpectroEyeFileManager.ReferenceLibraryDirectory;
                FileChangeDrive(channel, referenceLibraryDirectory.Drive);
                FileChangeDirectory(channel, referenceLibraryDirectory.Directory);
                FileDeleteDosFile(channel, colorLibrary);
            }
            finally
            {
                channel.Unreserve();
            }
        }

        public void FileDeleteDosFile(ICommunicationChannel channel, string colorLibrary)
        {
            // Every exception is swallowed and the result byte is read but not checked, so callers
            // cannot tell whether the file was removed.
            try
            {
                SpectroEyeCommand command = new SpectroEyeCommand("C814", "C901");
                command.AppendString(GetDOSFileName(colorLibrary));
                SpectroEyeResponse response = SendAndReceive(channel, command);
                int result = response.ParseByte();
            }
            catch (Exception) { }
        }

        public IDiskInfo CheckDiskSpace(ICommunicationChannel channel, ISpectroEyeFile spectroEyeFile)
        {
            try
            {
                // Reserving keeps the port open across the request; this method only reports the
                // numbers and does not throw when space is short.
                channel.Reserve();

                long space = FileDiscSpaceRequest(channel);

                Log("Available space: " + space);
                Log("Required space: ~" + spectroEyeFile.FileSize);

                return new DiskInfo(spectroEyeFile.DeviceDrive, space, spectroEyeFile.FileSize);
            }
            finally
            {
                channel.Unreserve();
            }
        }

        public void InstallColorLibrary(ICommunicationChannel channel, ISpectroEyeFile spectroEyeFile, IProgressListener progressListener)
        {
            try
            {
                // The outer Reserve keeps the reservation count above zero, so the port stays open
                // between the many commands below instead of reopening for each one.
                channel.Reserve();

                long space = FileDiscSpaceRequest(channel);
                Log("Available space: " + space);
                Log("Required space: ~" + spectroEyeFile.FileSize);


                if (space < spectroEyeFile.FileSize)
                {
                    // Refuses the upload before any file is created on the device.
                    throw new ColorLibraryException(ColorLibraryException.Code.eOutOfSpace, "Not enough space available");
                }

                Progress(progressListener, 0.04);
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(spectroEyeFile.PCFilename);
                string contentString = spectroEyeFile.Content;
                // ASCII content holds one character per byte; otherwise the content is hex text
                // with two characters per byte.
                int charFactor = spectroEyeFile.IsContentASCII ? 1 : 2;                    
                int filesize = (int)spectroEyeFile.GetDeviceFileSize(BLOCK_SIZE);
                int nrOfBlocks = spectroEyeFile.GetNrOfDataBlocks(BLOCK_SIZE);

                FileCreateDosFile(channel, spectroEyeFile.DeviceFilename, filesize);
                Progress(progressListener, 0.05);

                FileAccessStart(channel, spectroEyeFile.DeviceFilename, true);
                Progress(progressListener, 0.06);

                // The channel must be a SerialConnection here; any other implementation makes this
                // cast throw InvalidCastException.
                int timeoutBackup = ((SerialConnection)channel).Timeout;
                try
                {
                    ((SerialConnection) channel).Timeout = 10000;

                    for (int i = 0; i < nrOfBlocks; i++)
                    {
                        // For hex content, block i = 2 starts at character 2 * 2 * 512 = 2048 and
                        // takes 1024 characters; the last block takes whatever remains.
                        int start = i*charFactor*BLOCK_SIZE;
                        string dataString;
                        int expectedStringLength = BLOCK_SIZE*charFactor;
                        if (contentString.Length >= (start + expectedStringLength))
                        {
                            dataString = contentString.Substring(start, expectedStringLength);
                        }
                        else
                        {
                            dataString = contentString.Substring(start);
                        }

                        byte[] data = new byte[BLOCK_SIZE];
                        int pos = 0;                        
                        if (spectroEyeFile.IsContentASCII)
                        {
                            foreach(char c in dataString) 
                            {                                
                                // Only the low 8 bits of each char are kept.
                                data[pos++] = (byte) c;
                            }
                        }
                        else
                        {
                            pos = 0;
                            while (pos < dataString.Length)
                            {
                                char firstByte = dataString[pos];
                                char secondByte = dataString[pos + 1];
                                // Each pair of uppercase hex digits becomes one byte, e.g. "3F"
                                // gives 3 * 16 + 15 = 63. The block text must have an even length,
                                // or dataString[pos + 1] runs past the end and throws.
                                data[pos / 2] = (byte)(ToByte(firstByte) * 16 + ToByte(secondByte));
                                pos += 2;
                            }
                            // pos is set to the number of bytes decoded so the padding loop starts
                            // right after them.
                            pos = dataString.Length/2;
                        }
                        // A short final block is padded with zero bytes to the full 512 so every
                        // write, and its checksum, covers exactly BLOCK_SIZE bytes.
                        while (pos < BLOCK_SIZE)
                        {
                            data[pos++] = 0;
                        }
                        // The loop index is passed as a block number, which FileWriteToDosFile
                        // turns into a byte offset.
                        FileWriteToDosFile(channel, spectroEyeFile.DeviceFilename, i, data);
                        Progress(progressListener, 0.10 + 0.90 * i / nrOfBlocks);
                    }
                }
                finally
                {
                    ((SerialConnection)channel).Timeout = timeoutBackup;
                }
                // Runs only after every block was written and the channel's Timeout restored.
                FileAccessEnd(channel, spectroEyeFile.DeviceFilename);
            }
            catch (FormatException e)
            {
                // Rethrown with a CxF3 hint and the original message; the original exception is
                // not attached as inner exception.
                throw new FormatException("Error loading CxF file!\nNot a CxF3 file?\n(Error code: " + e.Message + ")");
            }
            finally
            {
                channel.Unreserve();
            }
        }

        private byte ToByte(char c)
        {
            // Converts one hex digit, e.g. 'B' gives 11 and '7' gives 7; only uppercase letters
            // give correct values.
            if (c >= 'A')
            {
                return (byte)(c - 'A' + 10);
            }
            else
            {
                return (byte)(c - '0');
            }
        }

        private short ToShort(String s)
        {
            // Any string not exactly two characters long yields 0.
            if (s.Length != 2)
            {
                return 0;
            }
            return (short)(ToByte(s[0]) * 256 + ToByte(s[1]));
        }

        public void RetrieveColorLibrary(ICommunicationChannel channel, string filename, string path, string outputFilename, IProgressListener progressListener)
        {
            try
            {
                Progress(progressListener, 0.00);

                DirectoryInfo referenceLibraryDirectory = SpectroEyeFileManager.ReferenceLibraryDirectory;
                FileChangeDrive(channel, referenceLibraryDirectory.Drive);
                FileChangeDirectory(channel, referenceLibraryDirectory.Directory);
                SpectroEyeFileInfo info = FileDOSStatusRequest(channel, filename);
                // A missing or empty file returns without writing any output file.
                if ((info == null) || (info.Size == 0))
                {
                    return;
                }

                FileAccessStart(channel, filename, false);
                List<ByteBlock> result = new List<ByteBlock>();
                int count = 0;
                ByteBlock block;
                bool more = true;
                do
                {
                    byte[] bytes = new byte[BLOCK_SIZE];
                    // The offset is in bytes here, e.g. the third block (count 2) reads from 1024.
                    // The returned flag is the device's end-of-file marker, so reading stops after
                    // the block that carries it.
                    bool existedBefore = FileReadFromDosFile(channel, filename, count * BLOCK_SIZE, ref bytes);
                    more = !existedBefore;
                    block = new ByteBlock(bytes);
                    result.Add(block);
                    if (info.Size > 0)
                    {
                        // Progress is blocks read over the expected block count, e.g. a 2048-byte
                        // file is 4 blocks, so count 2 reports 0.5.
                        Progress(progressListener, count / ((double)info.Size / (double)BLOCK_SIZE));
                    }
                    count++;
                }
                while (more);
                FileAccessEnd(channel, filename);
                Progress(progressListener, 1.00);
                // Conversion uses DeviceCalibrationSpace, so the firmware version must already be
                // known from IsConnected.
                com.privilio.v3.CxF cxfObject = ToCxF(result);
                cxfObject.writeFile(System.IO.Path.Combine(path, outputFilename));
            }
            finally
            {
                channel.Unreserve();
            }
        }

        private com.privilio.v3.CxF ToCxF(List<ByteBlock> contentBlocks)
        {
            string content = GetContentStream(contentBlocks);
            // The file manager receives the calibration space so the data is read in the CIELAB
            // space that matches the firmware.
            return new SpectroEyeFileManager(DeviceCalibrationSpace).SpectroEyeToCxF(content);
        }

        private string GetContentStream(List<ByteBlock> content)
        {
            StringBuilder result = new StringBuilder();
            foreach (ByteBlock block in content)
            {
                // Appending a ByteBlock uses its ToString, which maps each byte to the char with
                // the same code.
                result.Append(block);
            }
            return result.ToString();
        }

        public void ChangeDirectory(ICommunicationChannel channel, string drive, string path)
        {
            // Only the first two characters of the drive are sent, e.g. "A:\" becomes "A:"; a
            // shorter string makes Substring throw.
            FileChangeDrive(channel, drive.Substring(0,2));
            FileChangeDirectory(channel, path);
        }

        private void FileChangeDrive(ICommunicationChannel channel, string drive)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C801", "C901");
            command.AppendByte(0x03);
            command.AppendString(drive);
            // A colon is appended when missing, so "A" and "A:" send the same drive text.
            if (drive.Contains(":") == false)
            {
                command.AppendString(":");
            }
            command.AppendByte(0x00);
            Log("Change drive: " + drive);
            SendAndReceive(channel, command);
        }

        private void FileChangeDirectory(ICommunicationChannel channel, string directory)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C80B", "C901");
            string fullDirectory = directory;
            Log("Change directory: " + fullDirectory);
            // The directory is sent with a length prefix via AppendStringWithLength.
            AppendCommandDirectory(command, fullDirectory);
            SendAndReceive(channel, command);
        }

        private string FileActDriveRequest(ICommunicationChannel channel)
        {
            SpectroEyeResponse response = SendAndReceive(channel, new SpectroEyeCommand("C800", "C900"));

            // The reply is a length byte followed by a string of that length.
            int drivelenght = response.ParseByte();
            string drive = response.ParseString(drivelenght);
            Log("Current drive: " + drive);
            return drive;
        }

        private string FileActDirRequest(ICommunicationChannel channel)
        {
            SpectroEyeResponse response = SendAndReceive(channel, new SpectroEyeCommand("C80A", "C900"));

            int dirLength = response.ParseByte();
            string directory = response.ParseString(dirLength);
            Log("Current directory: " + directory);
            return directory;
        }

        private int FileEntryCount(ICommunicationChannel channel)
        {
            SpectroEyeResponse response = SendAndReceive(channel, new SpectroEyeCommand("C817", "C903"));
            // The entry count bounds the indexes that ListFiles passes to FileDOSEntryRequest.
            int nEntries = response.ParseInt();
            Log("Entries: " + nEntries);
            return nEntries;
        }

        private string FileDOSEntryRequest(ICommunicationChannel channel, int index)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C818","C900");
            // Entries are requested by position in the current directory; the reply is a length
            // byte and the name.
            command.AppendInt(index);
            SpectroEyeResponse response = SendAndReceive(channel, command);
            int stringLength = response.ParseByte();
            return response.ParseString(stringLength);
        }

        private string HexStringToString(string hexString)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; hexString.Length > 2 * i; i++)
            {
                // Each two hex digits become one char and '\0' chars are dropped, e.g. "41004200"
                // gives "AB". An odd-length string makes the last Substring throw.
                char c = Convert.ToChar(Convert.ToUInt16(hexString.Substring(i * 2, 2), 16));
                if (c != '\0')
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }


        public void Stop()
        {
            // Only sets the flag; a command already waiting on the channel is not interrupted.
            stopRequested = true;
        }

        //--- static methods ---
        public static string GetDOSFileName(string filename)
        {
            // Builds an uppercase, space-padded 8.3 name, e.g. "report.lib" gives "REPORT  .LIB".
            // A name with no dot, or with fewer than three characters after the first dot, makes
            // Substring throw.
            int pointPos = filename.IndexOf('.');
            string name = filename.Substring(0, pointPos);
            string extension = filename.Substring(pointPos + 1, 3);
            return name.ToUpper().PadRight(8).Substring(0, 8) + "." + extension.ToUpper().PadRight(3).Substring(0, 3);
        }

        private void AppendCommandDirectory(SpectroEyeCommand command, string directory)
        {
            command.AppendStringWithLength(directory);
        }
        #endregion
        #region communication

        private SpectroEyeResponse SendAndReceive(ICommunicationChannel connection, SpectroEyeCommand command)
        {
            // Ordinary commands are always sent with wake-up bytes.
            return SendAndReceive(connection, command, true);
        }

        private SpectroEyeResponse SendAndReceive(ICommunicationChannel connection, SpectroEyeCommand command, bool withWakeup)
        {
            if (this.stopRequested)
            {
                // After Stop the returned response has no content, so callers that parse fields
                // from it fail at the first parse.
                return new SpectroEyeResponse("");
            }
            try
            {
                int wakeupLength = 0;
                if (withWakeup && (connection is SerialConnection))
                {
                    // The wake-up prefix grows with the baudrate, e.g. 9600 / 40 = 240 bytes of
                    // 0xFF and 57600 / 40 = 1440.
                    wakeupLength = ((connection as SerialConnection).Baudrate / 40);
                }
                byte[] buffer = buildCommandString(command.ToString(), wakeupLength);

                if (connection is SerialConnection)
                {
                    (connection as SerialConnection).SetTemporaryTimeout(command.Timeout);
                }

                Log(";" + command, connection.ChannelInfo, LogDirection.eSend);
                string response = connection.SendAndReceive(buffer);


                Log(response, connection.ChannelInfo, LogDirection.eReceive);

                // An empty reply makes response[0] throw, which the general catch logs and
                // rethrows.
                if (response[0] == ':')
                {
                    // The header must match exactly, e.g. with expected "C901" the reply ":C90100"
                    // passes and yields payload "00"; a reply not starting with ':' is returned
                    // whole, unchecked.
                    string header = response.Substring(1, command.ExpectedResponseHeader.Length);
                    if (header != command.ExpectedResponseHeader)
                    {
                        throw new CommunicationException(CommunicationException.Code.eIllegalResponse, "Illegal response: " + header);
                    }
                    return new SpectroEyeResponse(response.Substring(1 + header.Length));
                }
                return new SpectroEyeResponse(response);
            }
            catch (TimeoutException e)
            {
                Log("Timeout while sending command \"" + command.ToString() + "\": " + e.Message);
                // A TimeoutException is logged and replaced by a CommunicationException with code
                // eTimeout.
                throw new CommunicationException(CommunicationException.Code.eTimeout, "Timeout while sending command: " + command.ToString());
            }
            catch (Exception e)
            {
                Log("Error while sending command \"" + command.ToString() + "\": " + e.Message);
                // Any other exception is logged and rethrown unchanged with its stack trace.
                throw;
            }
        }

        #region file transfer commands

        private void FileCreateDosFile(ICommunicationChannel channel, string filename, int size)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C819", "C901");
            // The name is sent as given, without the 8.3 conversion that the access, write and
            // read commands apply.
            command.AppendString(filename);
            command.AppendByte(0x01);
            command.AppendLong(size);

            Log("Create file: " + filename);
            SpectroEyeResponse response = SendAndReceive(channel, command);

            int result = response.ParseByte();
            // A non-zero device result is raised with the device code attached as
            // SpectroEyeCommunicationException.
            if (result != 0)
            {
                throw new SpectroEyeCommunicationException(CommunicationException.Code.eErrorCreatingFile, "Error creating file", result);
            }
        }

        private void FileAccessStart(ICommunicationChannel channel, string filename, bool bxWrite)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C81E", "C901");
            command.AppendString(GetDOSFileName(filename));
            // 0x00 opens the file for writing and 0x01 for reading.
            command.AppendByte(bxWrite ? 0x00 : 0x01);

            SpectroEyeResponse response = SendAndReceive(channel, command);
            int result = response.ParseByte();
            if (result != 0)
            {
                throw new SpectroEyeCommunicationException(CommunicationException.Code.eErrorAccessingFile, "Error accessing file", result);
            }
        }

        private void FileAccessEnd(ICommunicationChannel channel, string filename)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C81F", "C901");
            command.AppendString(GetDOSFileName(filename));

            // The reply is not checked, so a failed close does not raise an error.
            SpectroEyeResponse response = SendAndReceive(channel, command); //discard without parsing
            
        }

        private long FileDiscSpaceRequest(ICommunicationChannel channel)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C803", "C910");

            SpectroEyeResponse response = SendAndReceive(channel, command);

            long space = response.ParseLong();
            // The result byte follows the size; a non-zero result fails the request even though a
            // size was parsed.
            int result = response.ParseByte(); //keep this byte to detect failure

            if (result != 0)
            {
                throw new SpectroEyeCommunicationException(CommunicationException.Code.eErrorAccessingFileSystem, "Disk space request failed", result);
            }


            return space;
        }

        private void FileWriteToDosFile(ICommunicationChannel channel, string filename, int offset, byte[] data)
        {           
            SpectroEyeCommand command = new SpectroEyeCommand("C820", "C901");
            // SendAndReceive passes this as the channel's one-shot timeout, so each block write
            // waits up to 5000 ms whatever Timeout the channel has.
            command.Timeout = 5000;
            command.AppendString(GetDOSFileName(filename));
            // offset is a block number, e.g. block 3 is sent as byte offset 1536; data must hold
            // at least 512 bytes.
            command.AppendLong(BLOCK_SIZE * offset);
            for (int i = 0; i < BLOCK_SIZE; i++)
            {
                command.AppendByte(data[i]);
            }

            // The checksum lets the device verify the block that was just appended.
            command.AppendInt(GetChecksum(data));

            SendAndReceive(channel, command);
        }

        private int GetChecksum(byte[] data)
        {
            // Sums all 512 bytes and keeps the low 16 bits, e.g. 512 bytes of 0x80 sum to 65536,
            // which masks to 0 and is then sent as 1.
            int checksum = 0;
            for (int i = 0; i < BLOCK_SIZE; i++)
            {
                checksum += data[i];
            }
            checksum &= 0xFFFF;
            if (checksum == 0)
            {
                checksum = 1;
            }
            return checksum;
        }

        private bool FileReadFromDosFile(ICommunicationChannel channel, string filename, int offset, ref byte[] data)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C821", "C904");
            command.AppendString(GetDOSFileName(filename));
            command.AppendLong(offset);

            SpectroEyeResponse response = SendAndReceive(channel, command);
            // Reply layout: 512 data bytes, checksum, end-of-file byte, then result byte; the
            // device result is checked before the checksum.
            data = response.ParseBytes(BLOCK_SIZE);
            int checksum = GetChecksum(data);
            int receivedChecksum = response.ParseInt();
            int endOfFile = response.ParseByte();
            int result = response.ParseByte();
            if (result != 0)
            {   
                  throw new SpectroEyeCommunicationException(CommunicationException.Code.eErrorAccessingFile, "Error accessing file", result);
            }
            if (checksum != receivedChecksum)
            {
                    throw new CommunicationException(CommunicationException.Code.eIllegalResponse, "Checksum error");
            }
            // True when the device marks this block as the end of the file.
            return endOfFile != 0;       
       }

        #endregion

        private byte[] buildCommandString(string command, int wakeupLength)
        {
            // The extra 3 bytes are the leading ';' and the trailing CR and LF, e.g. command "2B"
            // with 240 wake-up bytes gives 245 bytes.
            int length = wakeupLength + command.Length + 3;
            byte[] result = new byte[length];

            StringBuilder s = new StringBuilder();
            int offset = 0;
            while (offset < wakeupLength)
            {
                result[offset++] = 0xFF;
            }
            result[offset++] = 0x3B; //;

            for (int i = 0; i < command.Length; i++)
            {
                // Each char is cast to a byte, so commands must stay within single-byte character
                // codes.
                result[offset++] = (byte)command[i];
            }

            result[offset++] = CR;
            result[offset++] = LF;

            return result;
        }

        #endregion

        //--- logging ---

        private enum LogDirection
        {
            eSend, eReceive
        }

        private void Log(String log)
        {
            // Log lines go out only while a handler is subscribed.
            if (InstrumentLog != null)
            {
                InstrumentLog.Invoke(log);
            }
        }

        private void Log(String log, String logSender, LogDirection logDirection)
        {
            if (InstrumentLog != null)
            {
                StringBuilder message = new StringBuilder();
                // Formats as channel info, arrow and text, e.g. "COM1 (9600)  -->  ;C800" for a
                // send.
                message.Append(logSender);
                message.Append("  ");
                switch (logDirection)
                {
                    case LogDirection.eSend:
                        message.Append("-->");
                        break;
                    case LogDirection.eReceive:
                        message.Append("<--");
                        break;
                }
                message.Append("  ");
                message.Append(log);
                InstrumentLog.Invoke(message.ToString());
            }
        }

        #region special methods

        internal void FormatDrive(ICommunicationChannel connection, string drive)
        {
            SpectroEyeCommand command = new SpectroEyeCommand("C802", "C901");
            command.AppendStringWithLength(drive);
            // Allows up to 20000 ms for this command as the one-shot channel timeout.
            command.Timeout = 20000;
            SpectroEyeResponse response = SendAndReceive(connection, command);
            int result = response.ParseByte();        
            // A non-zero device result is raised with the device code attached.
            if (result != 0)
            {
                throw new SpectroEyeCommunicationException(CommunicationException.Code.eErrorAccessingFile, "Error accessing file", result);
            }
        }

        #endregion

        /// <summary>
        /// Immutable holder for the size, date and time returned by a file status request.
        /// </summary>
        private class SpectroEyeFileInfo
        {
            private int size;
            private string date;
            private string time;

            public SpectroEyeFileInfo(int size, string date, string time)
            {
                this.size = size;
                this.date = date;
                this.time = time;
            }

            public int Size
            {
                get {return size;}
            }

            public string Date
            {
                get {return date;}
            }

            public string Time
            {
                get {return time;}
            }
        }

        private class ByteBlock
        {

            private byte[] block;
            /// <summary>
            /// Cached text form of block; the Data setter clears it so ToString rebuilds it.
            /// </summary>
            private string dataString;

            public ByteBlock(byte[] data)
            {
                this.block = data;
            }

            public byte[] Data
            {
                get 
                {
                    return block;
                }

                set 
                {
                    this.block = value;
                    this.dataString = null;
                }
            }

            public override string ToString()
            {
                // Built once and reused until Data is replaced.
                if (dataString == null)
                {
                    StringBuilder dataString = new StringBuilder();
                    foreach (byte b in block)
                    {
                        dataString.Append((char)b);
                    }
                    this.dataString = dataString.ToString();
                }

                return dataString;
            }

        }
    }

    /// <summary>
    /// Carries a protocol-level Code alongside the message so callers can distinguish timeouts, bad
    /// replies and file errors.
    /// </summary>
    public class CommunicationException : Exception
    {
        private Code errorCode;
        public CommunicationException(Code errorCode, string error) : base(error)
        {
            this.errorCode = errorCode;
        }

        public enum Code
        {
            eUndefinedError,
            eErrroContactingInstrument,
            eIllegalResponse,
            eTooFewBytesReceived,
            eErrorCreatingFile,
            eErrorAccessingFile,
            eErrorAccessingFileSystem,
            eTimeout
        }


        public Code ErrorCode
        {
            get { return errorCode; }
        }

    }

    public class SpectroEyeCommunicationException : CommunicationException
    {
        private SpectroEyeErrorCode errorCode;
        internal SpectroEyeCommunicationException(CommunicationException.Code communicationErrorCode, string message, int errorCode) : base(communicationErrorCode, message) 
        { 
            // The device's numeric result is cast directly, so a value outside the enum keeps its
            // number without a name.
            this.errorCode = (SpectroEyeErrorCode) errorCode;
        }

        public SpectroEyeErrorCode DeviceErrorCode
        {
            get {return errorCode;}
        }

        public string DeviceErrorMessage
        {
            get 
            {
                // For example, code 12 gives "Error creating file", a line break, then "(Error 12
                // - Job is open)"; codes without a text, such as 2, give just "(Error 2)".
                StringBuilder sb = new StringBuilder();
                sb.Append(Message);
                sb.Append("\r\n");
                sb.Append("(");
                sb.Append("Error ");
                sb.Append(((int)DeviceErrorCode).ToString());
                string s="";
                switch (errorCode)
                {
                    case SpectroEyeErrorCode.eFormatFailed:
                        s = "Format failed";
                        break;
                    case SpectroEyeErrorCode.eJobIsOpen:
                        s = "Job is open";
                        break;
                    case SpectroEyeErrorCode.eOutOfMemory:
                        s = "Out of memory";
                        break;
                    case SpectroEyeErrorCode.eDataFormatError:
                        break;
                }
                if (s != "")
                {
                    sb.Append(" - ");
                    sb.Append(s);
                }
                sb.Append(")");
                return sb.ToString();
            }
        }
        public enum SpectroEyeErrorCode
        {
            eNoError,
            eUnknown,
            eFileNotFound,
            eDirNotEmpty,
            eFileIsReadOnly,
            eFileAlreadyExist,
            eInvalidEntryNo, 
            eFormatFailed,
            eNoValidCommand, 
            eFileAccessError,
            eWriteError,
            eWrongChecksum,
            eJobIsOpen,
            eDataFormatError,
            eOutOfMemory
        }
    }
}
