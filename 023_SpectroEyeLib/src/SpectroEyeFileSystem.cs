using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelroLio.Core.Utility;

namespace SpectroEyeLib
{
    /// <summary>
    /// a SpectroEyeDeviceReader for reading files from a device's filesystem
    /// this would be used after the driver was loaded with a method to acquire current info.
    /// </summary>
    public class SpectroEyeFileSystem : SpectroEyeDeviceReader, ISpectroEyeFileSystem
    {
        /// <summary>
        /// Commands are written as hex byte pairs; SendAndAssert converts them to decimal before
        /// sending.
        /// </summary>
        private static class HexCommands
        {
            /// <summary>
            /// c9 01 responses are a single fileerror id value
            /// </summary>
            private const string FileErrorTypeOnlyResponse = "C9 01";
            public const string CurrentDriveNameCommand = "C8 00";
            public const string CurrentDriveNameResponse = "C9 00";
            /// <summary>
            /// how much space is free in the current drive
            /// </summary>
            public const string CurrentDriveFreeSpaceCommand = "C8 03";
            public const string CurrentDriveFreeSpaceResponse = "C9 10";
            public const string ChangeDriveCommand = "C8 01";
            public const string ChangeDriveResponse = FileErrorTypeOnlyResponse;
            public const string CurrentDirectoryNameCommand = "C8 0A";
            public const string CurrentDirectoryNameResponse = "C9 00";
            public const string ChangeDirectoryCommand = "C8 0B";
            public const string ChangeDirectoryResponse = FileErrorTypeOnlyResponse;
            /// <summary>
            /// get the number of entries in the current directory
            /// </summary>
            public const string FileEntryCountCommand = "C8 17";
            public const string FileEntryCountResponse = "C9 03";
            /// <summary>
            /// request the current directory name and size for a given entry
            /// </summary>
            public const string FileDosEntryRequestCommand = "C8 18";
            public const string FileDosEntryRequestResponse = "C9 00";
            /// <summary>
            /// get the size of the estimated bytes in a file for a given file
            /// </summary>
            public const string FileDosStatusRequestCommand = "C8 16";
            public const string FileDosStatusRequestResponse = "C9 02";
            public const string FileDeleteDosFileCommand = "C8 14";
            public const string FileDeleteDosFileResponse = FileErrorTypeOnlyResponse;
            /// <summary>
            /// should be sent before any read, write, create or lock command
            /// </summary>
            public const string FileDOSAccessStartCommand = "C8 1E";
            public const string FileDOSAccessStartResponse = FileErrorTypeOnlyResponse;
            /// <summary>
            /// should be sent after read, write, create or lock command operations are completed
            /// </summary>
            public const string FileDOSAccessEndCommand = "C8 1F";
            public const string FileDOSAccessEndResponse = FileErrorTypeOnlyResponse;
            public const string FileReadFromDOSCommand = "C8 21";
            /// <summary>
            /// c9 04 is always the response for a read response
            /// followed by payload expected bytes size
            /// followed by block checksum
            /// followed by file error
            /// </summary>
            public const string FileReadFromDOSResponse = "C9 04";
            public const string FileCreateDOSFileCommand = "C8 19";
            public const string FileCreateDOSFileResponse = FileErrorTypeOnlyResponse;
            public const string FileWriteToDOSCommand = "C8 20";
            public const string FileWriteToDOSResponse = FileErrorTypeOnlyResponse;
        }

        /// <summary>
        /// should only ever be unit-test accessible
        /// </summary>
        /// <param name="driver"></param>
        /// <param name="stringUtility"></param>
        /// <param name="logger"></param>
        /// <param name="cultureConverter"></param>
        public SpectroEyeFileSystem(ISpectroEyeDriver driver, IStringUtility stringUtility, ILogger logger, ICultureConverter cultureConverter)
            : base(driver, stringUtility, logger, cultureConverter)
        {
        }

        private IList<SpectroEyeFileEntry> _currentDirFiles;
        private const int NullByte = 0;
        public const int PaddedFileNameLength = 12;
        private const int FileBlockSize = 512;
        private const string DoubleByteHexFormat = "{0:X4}";
        private const string FourByteHexFormat = "{0:X8}";

        /// <summary>
        /// The base read comes first, then drive, free space, directory and file list; the file
        /// list depends on the current directory.
        /// </summary>
        public override void ReadDevice()
        {
            base.ReadDevice();
            GetCurrentDriveName();
            GetCurrentDriveFreeSpace();
            GetCurrentDirName();
            GetCurrentDirFileList();
        }

        private void GetCurrentDriveName()
        {
            CurrentDriveName = GetCurrentName(HexCommands.CurrentDriveNameCommand, HexCommands.CurrentDriveNameResponse, SpectroEyeFileTypes.Drive);
        }

        private void GetCurrentDriveFreeSpace()
        {
            var fileEntryDetailParts = SendAndAssert(HexCommands.CurrentDriveFreeSpaceCommand, HexCommands.CurrentDriveFreeSpaceResponse);
            CurrentDriveFreeSpace = _stringUtility.ParseInt(fileEntryDetailParts.First());
        }

        private void GetCurrentDirName()
        {
            CurrentDirectoryName = GetCurrentName(HexCommands.CurrentDirectoryNameCommand, HexCommands.CurrentDirectoryNameResponse, SpectroEyeFileTypes.Directory);
        }

        private string GetCurrentName(string hexCommand, string expectedHexResponseStart, SpectroEyeFileTypes expectedEntryType)
        {
            var fileEntryDetailParts = SendAndAssert(hexCommand, expectedHexResponseStart);
            var retVal = ConvertResponseToFileEntry(fileEntryDetailParts);
            if (retVal.FileType != expectedEntryType)
            {
                _logger.ErrorFormat("Current entry file type was {0}, expected {1}", retVal.FileType, expectedEntryType);
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }
            return retVal.Name;
        }

        private SpectroEyeFileEntry ConvertResponseToFileEntry(IEnumerable<string> detailParts)
        {
            var retVal = new SpectroEyeFileEntry();
            var nameByteCount = _stringUtility.ParseInt(detailParts.First());
            // The first part is the name length, so Skip(1) drops it before Take reads that many
            // name bytes. The type is the last part.
            byte[] nameBytes = detailParts.Select(detail => Byte.Parse(detail)).Skip(1).Take(nameByteCount).ToArray();
            retVal.Name = _stringUtility.ConvertAsciiBytes(nameBytes);
            retVal.FileType = Enum<SpectroEyeFileTypes>.Parse(detailParts.Last());
            return retVal;
        }

        private void GetCurrentDirFileList()
        {
            var fileEntryDetailParts = SendAndAssert(HexCommands.FileEntryCountCommand, HexCommands.FileEntryCountResponse);
            // The count response must be exactly one part; anything else is treated as an invalid
            // response.
            if (fileEntryDetailParts.Length != 1)
            {
                _logger.Error("No number found for file entry count command.");
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }

            // The cached list is cleared before the entries are re-read, so stale entries never
            // mix with new ones.
            CurrentDirFiles.Clear();
            var fileEntryCount = _stringUtility.ParseInt(fileEntryDetailParts.First());
            for (int fileEntryIndex = 0; fileEntryIndex < fileEntryCount; fileEntryIndex++)
            {
                fileEntryDetailParts = SendAndAssert(HexCommands.FileDosEntryRequestCommand, HexCommands.FileDosEntryRequestResponse, fileEntryIndex.ToString());
                var newEntry = ConvertResponseToFileEntry(fileEntryDetailParts);
                CurrentDirFiles.Add(newEntry);
                if (newEntry.FileType == SpectroEyeFileTypes.File)
                {
                    string nameCharSequence;
                    // Only the hex form made by the second call is used; the decimal result is
                    // overwritten at once.
                    ConvertNameToPaddedAsciiBytes(newEntry.Name, out nameCharSequence, true);
                    ConvertNameToPaddedAsciiBytes(newEntry.Name, out nameCharSequence, false);
                    var dosStatusResponseBytes = SendAndAssertHex(HexCommands.FileDosStatusRequestCommand,
                                                                  HexCommands.FileDosStatusRequestResponse, nameCharSequence);
                    // The first four bytes hold the file size, least significant byte first, which
                    // is why the indices are reversed.
                    var fileSizeBytes = dosStatusResponseBytes.Take(4).ToArray();
                    newEntry.Size = _stringUtility.ParseHex(fileSizeBytes, reverseIndicies: true);
                }
            }
        }

        /// <summary>
        /// will fire off the command to the device and assert the response expected is found
        /// if it is not it will retry some number of times before throwing an exception, otherwise it will return the detail parts in the response
        /// strips the filename part of the detail since caller expects it to be removed .
        /// </summary>
        private string[] SendAndAssert(string hexCommand, string expectedHexResponseStart, params string[] commandArgs)
        {
            const int maxTries = 3;
            // A response with the wrong header is retried up to three times; a short response or a
            // file error throws at once without a retry.
            for (int currentTryCount = 0; currentTryCount < maxTries; currentTryCount++)
            {
                string commandData = GetDecimalEquivalent(hexCommand);
                if (commandArgs.Length > 0)
                {
                    // Arguments are appended after the command bytes, separated by single spaces.
                    commandData += ' ' + string.Join(' '.ToString(), commandArgs);
                }
                string response = _driver.SendCommand(commandData);
                // A valid reply begins with ':' followed by the decimal response bytes, each with
                // a leading space; the result is ":" + " 201 0".
                string formattedExpectedResponse = ':' + GetDecimalEquivalent(expectedHexResponseStart);
                if (!response.StartsWith(formattedExpectedResponse))
                {
                    _logger.ErrorFormat("Response to command [{0}] did not start with [{1}] as expected (was [{2}]) (try {3} of {4})",
                                        commandData, formattedExpectedResponse, response, currentTryCount+1, maxTries);
                    if (currentTryCount == maxTries-1)
                    {
                        throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
                    }
                    continue;
                }

                string[] responseParts = _driver.GetResponseParts(response);
                var responsePartCount = responseParts.Length;
                if (responsePartCount < 4)
                {
                    _logger.ErrorFormat("Response to command [{0}] did not have at least 4 parts (had [{1}])",
                                        commandData, responsePartCount);
                    throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
                }

                var fileError = Enum<SpectroEyeFileErrorTypes>.Parse(responseParts.Last());
                if (fileError != SpectroEyeFileErrorTypes.NoError)
                {
                    _logger.ErrorFormat("Response to command [{0}] contained file error [{1}]", commandData, fileError);
                    throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
                }

                // Drops the three leading parts and the trailing file error. With 6 parts, indices
                // 3 and 4 are returned.
                return responseParts.Skip(3).Take(responsePartCount - 4).ToArray();
            }
            // Not reachable in practice, because the last failed try throws.
            return null;
        }

        private string GetDecimalEquivalent(string hexString)
        {
            var decimalEquivalent = new StringBuilder();
            var hexStringPart = hexString.Split(' ');
            foreach (var part in hexStringPart)
            {
                // Every byte gets a leading space, so "C8 00" becomes " 200 0".
                decimalEquivalent.Append(' ');
                decimalEquivalent.Append(_stringUtility.ParseHex(part));
            }
            return decimalEquivalent.ToString();
        }


        //#################### PUBLIC INTERFACE #################################

        #region CurrentDriveName

        public string CurrentDriveName
        {
            get;
            private set;
        }

        #endregion

        #region CurrentDriveFreeSpace

        public int CurrentDriveFreeSpace
        {
            get;
            private set;
        }

        #endregion

        #region CurrentDirectoryName

        public string CurrentDirectoryName
        {
            get;
            private set;
        }

        #endregion

        #region CurrentDirFiles

        public IList<SpectroEyeFileEntry> CurrentDirFiles
        { get { return _currentDirFiles ?? (_currentDirFiles = new List<SpectroEyeFileEntry>()); } }

        #endregion

        #region Name converters

        private static void ConvertNameToAsciiBytes(string name, out int nameByteCount, out string nameCharSequence, bool useDecimalSeparator = true)
        {
            var nameBytes = Encoding.ASCII.GetBytes(name).ToList(); // gets the ascii bytes of the text
            // A terminating null byte is added and included in the count. "A" gives count 2, and
            // the sequence is "65 0" in decimal or "4100" in hex.
            nameBytes.Add((byte)NullByte);
            nameByteCount = nameBytes.Count;
            // get the byte array as a single string seperated by the char value of separator. 
            if (useDecimalSeparator)
            {
                nameCharSequence = String.Join(' '.ToString(), nameBytes);
            }
            else
            {
                var charSequence = nameBytes.Select(eachByte => String.Format("{0:X2}", eachByte)).ToArray();
                nameCharSequence = String.Join(String.Empty, charSequence);
            }
        }

        /// <summary>
        /// Converts a name to a padded set of ascii byte values and a resulting char sequence that is the padding bytes appended
        /// together with a blank space or nothing.
        /// </summary>
        /// <param name="name">text to convert</param>
        /// <param name="nameCharSequence">a char sequence that may contain a whitespace separator or not</param>
        /// <param name="useDecimalSeparator">wether or not to use a whitespace separator while creating the sequence, if false
        /// this will be a hex string</param>
        private static void ConvertNameToPaddedAsciiBytes(string name, out string nameCharSequence, bool useDecimalSeparator = true)
        {
            var nameBytes = Encoding.ASCII.GetBytes(name).ToList();
            // Padding runs while the index is below 11. An empty name therefore gets 12 nulls,
            // while a name of 1 to 12 chars ends at 13 bytes, one more null than
            // PaddedFileNameLength. Longer names get one trailing null.
            for (int nullByteIndex = nameBytes.Count - 1; nullByteIndex < 11; nullByteIndex++)
            {
                nameBytes.Add((byte)NullByte);
            }
            if (useDecimalSeparator)
            {
                nameCharSequence = String.Join(' '.ToString(), nameBytes);
            }
            else
            {
                var charSequence = nameBytes.Select(eachByte => String.Format("{0:X2}", eachByte)).ToArray();
                nameCharSequence = String.Join(String.Empty, charSequence);
            }
        }

        #endregion

        #region ISpectroEyeFileSystem Methods

        /// <summary>
        /// Change the current drive. Will trigger a new ReadDevice after the change is made successfully unless readDeviceAfterOperation is false.
        /// </summary>
        public void ChangeDrive(string driveName, bool readDeviceAfterOperation = true)
        {
            int nameByteCount;
            string nameCharSequence;
            ConvertNameToAsciiBytes(driveName, out nameByteCount, out nameCharSequence);
            SendAndAssert(HexCommands.ChangeDriveCommand, HexCommands.ChangeDriveResponse, nameByteCount.ToString(), nameCharSequence);
            if (readDeviceAfterOperation)
            {
                ReadDevice();
            }
        }

        /// <summary>
        /// Change the current directory. Will trigger a new ReadDevice after the change is made successfully unless readDeviceAfterOperation is false.
        /// </summary>
        public void ChangeDirectory(string dirName, bool readDeviceAfterOperation = true)
        {
            int nameByteCount;
            string nameCharSequence;
            ConvertNameToAsciiBytes(dirName, out nameByteCount, out nameCharSequence);
            SendAndAssert(HexCommands.ChangeDirectoryCommand, HexCommands.ChangeDirectoryResponse, nameByteCount.ToString(), nameCharSequence);
            if (readDeviceAfterOperation)
            {
                ReadDevice();
            }
        }

        public void DeleteFile(string fileName, bool readDeviceAfterOperation = true)
        {
            string nameCharSequence;
            ConvertNameToPaddedAsciiBytes(fileName, out nameCharSequence, false);
            SendAndAssertHex(HexCommands.FileDeleteDosFileCommand, HexCommands.FileDeleteDosFileResponse, nameCharSequence);
            if (readDeviceAfterOperation)
            {
                ReadDevice();
            }
        }

        /// <summary>
        /// downloads the file with the given name from the device
        /// </summary>
        /// <param name="fileName">the filename to transfer, must be padded to <see cref="PaddedFileNameLength"/> chars</param>
        /// <param name="abortOnFailedChecksum">if any block byte checksum validation fails, will abort and return false, otherwise it will log the failure and keep going</param>
        /// <returns>the file bytes read from the device</returns>
        public byte[] DownloadFile(string fileName, bool abortOnFailedChecksum = true)
        {
            int currentOffset = 0;
            var dataBytes = new List<byte>();

            // There is no init step for reads; each block call returns true when the download
            // should stop.
            IterateOverFileInBlocks(fileName, SpectroEyeFileDOSAccessTypes.Read, null, blockNameCharSequence =>
                {
                    var offsetCharSequence = ConvertToFourByteHexValue(currentOffset);
                    var responseBytes = SendAndAssertHex(HexCommands.FileReadFromDOSCommand, HexCommands.FileReadFromDOSResponse,
                                                         blockNameCharSequence, offsetCharSequence);
                    var payloadBytes = responseBytes.Take(FileBlockSize).ToList();
                    // On a checksum failure with abort set, the data read so far is discarded and
                    // an empty array is returned.
                    if (!VerifyChecksum(responseBytes, payloadBytes))
                    {
                        if (abortOnFailedChecksum)
                        {
                            dataBytes.Clear();
                            return true;
                        }
                    }
                    // The last response byte is the EOF flag; the offset moves only when more
                    // blocks follow.
                    var isEOF = (responseBytes.Last() == 0x01);
                    if (isEOF)
                    {
                        StripTrailingNullBytes(payloadBytes);
                    }
                    else
                    {
                        currentOffset += FileBlockSize;
                    }
                    dataBytes.AddRange(payloadBytes);
                    return isEOF;
                });

            return dataBytes.ToArray();
        }

        /// <summary>
        /// uploads the given fileData as the given name to the device
        /// </summary>
        /// <param name="fileName">the filename to transfer, must be padded to <see cref="PaddedFileNameLength"/> chars</param>
        /// <param name="fileData">the bytes of the file to upload</param>
        /// <param name="readDeviceAfterOperation">if true, will re-read the device and thus be updated with the new file so it can be read on the device,
        /// since ony a single operation can happen at a time, this param is convenience if you don't want to have to stack multiple operations.</param>
        public void UploadFile(string fileName, byte[] fileData, bool readDeviceAfterOperation = true)
        {
            // Only names shorter than 12 chars are rejected; longer names are accepted.
            if (fileName.Length < PaddedFileNameLength)
            {
                throw new ArgumentException(String.Format("The specified filename [{0}] must be {1} chars long.",
                                                          fileName, PaddedFileNameLength));
            }

            int currentOffset = 0;
            IterateOverFileInBlocks(fileName, SpectroEyeFileDOSAccessTypes.Write, blockNameCharSequence =>
                {
                    // Creating the file before access is opened reserves space in whole blocks.
                    var isExistingFile = ConvertToSingleByteHexValue(1);
                    var fileByteLength = fileData.Length;
                    // using this technique to ceil off int division, to give the byte count of blocks of every beginning of a new block which needs space allocated
                    // this must always be a multiple of the block size
                    var blockCount = (fileByteLength + (FileBlockSize - 1)) / FileBlockSize;
                    var byteLength = FileBlockSize * blockCount;
                    var sizeCharSequence = ConvertToFourByteHexValue(byteLength);
                    SendAndAssertHex(HexCommands.FileCreateDOSFileCommand, HexCommands.FileCreateDOSFileResponse,
                                     blockNameCharSequence, isExistingFile, sizeCharSequence);
                }, blockNameCharSequence =>
                {
                    // A short final block is left zero-filled up to 512 bytes, and the checksum
                    // covers the whole block.
                    var uploadBytes = new byte[FileBlockSize];
                    int blockOffset = currentOffset;
                    bool isEOF = false;
                    for (int uploadByteIndex = 0; uploadByteIndex < FileBlockSize; uploadByteIndex++)
                    {
                        // currentOffset moves across the whole file, so each call continues where
                        // the previous one stopped.
                        uploadBytes[uploadByteIndex] = fileData[currentOffset++];
                        if (currentOffset >= fileData.Length)
                        {
                            isEOF = true;
                            break;
                        }
                    }
                    var dataCharSequence = _stringUtility.ConvertToHex(uploadBytes,"{0:X2}");
                    var checksum = GetPayloadChecksum(uploadBytes);
                    var doubleByteChecksum = ConvertToDoubleByteHexValue(checksum);
                    // The write offset is where this block starts in the file.
                    var offsetCharSequence = ConvertToFourByteHexValue(blockOffset);
                    SendAndAssertHex(HexCommands.FileWriteToDOSCommand, HexCommands.FileWriteToDOSResponse,
                                     blockNameCharSequence, offsetCharSequence, dataCharSequence, doubleByteChecksum);
                    return isEOF;
                });

            if (readDeviceAfterOperation)
            {
                ReadDevice();
            }
        }

        private void IterateOverFileInBlocks(string fileName, SpectroEyeFileDOSAccessTypes accessType,
                                             Action<string> initOperation, Func<string, bool> blockOperation)
        {
            string blockNameCharSequence;
            ConvertNameToPaddedAsciiBytes(fileName, out blockNameCharSequence, false);
            if (initOperation != null)
            {
                initOperation(blockNameCharSequence);
            }
            // The access mode is sent as a single hex byte after the padded name.
            var accessCharSequence = ConvertToSingleByteHexValue((int) accessType);
            SendAndAssertHex(HexCommands.FileDOSAccessStartCommand, HexCommands.FileDOSAccessStartResponse,
                             blockNameCharSequence, accessCharSequence);
            try
            {
                while (!blockOperation(blockNameCharSequence)) ; // keep doing this until the block is done

            }
            finally
            {
                // Access end is sent even when a block operation throws, so the device file is not
                // left open.
                SendAndAssertHex(HexCommands.FileDOSAccessEndCommand, HexCommands.FileDOSAccessEndResponse, blockNameCharSequence);
            }
        }

        #endregion

        #region Complicated Byte Read / Write Utility Methods



        private bool VerifyChecksum(IList<byte> detailBytes, IList<byte> payloadBytes)
        {
            // The checksum is the two bytes just before the trailing error byte, least significant
            // byte first.
            var responseChecksum = _stringUtility.ParseHex(new[]
                    {
                        detailBytes[detailBytes.Count - 3],
                        detailBytes[detailBytes.Count - 2]
                    }, true);
            var payloadChecksum = GetPayloadChecksum(payloadBytes);
            if (responseChecksum != payloadChecksum)
            {
                _logger.ErrorFormat("Checksum for {0} file read bytes was [{1}] not [{2}] as expected, failing.",
                                    payloadBytes.Count, payloadChecksum, responseChecksum);
                return false;
            }
            return true;
        }

        /// <summary>
        /// the block checksum returned from spectro eye requests adds all the bytes in the block together
        /// and keeps only the low 16 bits of the sum, as the device sends and expects it in two bytes
        /// </summary>
        private static int GetPayloadChecksum(IEnumerable<byte> payloadBytes)
        {
            var payloadChecksum = 0;
            foreach (var payloadByte in payloadBytes)
            {
                // a 512 byte block sums to at most 130560, so the int sum does not overflow before it is cut to 16 bits
                payloadChecksum += payloadByte;
            }
            payloadChecksum &= 0xFFFF;
            // A sum of zero is reported as 1, so a block of all zero bytes has checksum 1.
            if (payloadChecksum == 0)
            {
                payloadChecksum = 1;
            }
            return payloadChecksum;
        }

        /// <summary>
        /// the last block of a file may be filled up with trailing 0's which would corrupt the data if left there,
        /// so strip them off.
        /// </summary>
        private static void StripTrailingNullBytes(IList<byte> payloadBytes)
        {
            // Only trailing zero bytes are removed, and removal stops at the first non-zero byte.
            // An all-zero block becomes empty.
            for (int payloadByteIndex = payloadBytes.Count - 1; payloadByteIndex >= 0 ; payloadByteIndex--)
            {
                if (payloadBytes[payloadByteIndex] > 0)
                {
                    return;
                }
                payloadBytes.RemoveAt(payloadByteIndex);
            }
        }

        private static string ConvertToSingleByteHexValue(int value)
        {
            return String.Format("{0:X2}", value);
        }

        /// <summary>
        /// formats the value as a double word hex string with decimal equivalents
        /// and reverses the byte order to match the way this api uses hex data in the dos communication
        /// </summary>
        private string ConvertToDoubleByteHexValue(int value)
        {
            // For 512, the hex string is "0200", which reverses to "0002" in little-endian byte
            // order.
            var retVal = String.Format(DoubleByteHexFormat, value);
            return _stringUtility.ReverseHexString(retVal);
        }

        /// <summary>
        /// formats the value as quad-word hex string with decimal equivalents
        /// and reverses the byte order to match the way this api uses hex data in the dos communication
        /// </summary>
        private string ConvertToFourByteHexValue(int value)
        {
            // For 1024, the hex string is "00000400", which reverses to "00040000".
            var retVal = String.Format(FourByteHexFormat, value);
            return _stringUtility.ReverseHexString(retVal);
        }

        #endregion

        #region override ReadDevice Methods

        private IList<byte> SendAndAssertHex(string hexCommand, string expectedHexResponseStart, params string[] commandArgs)
        {
            return base.SendAndAssertHex(hexCommand, expectedHexResponseStart, GetDetailBytesFromResponse, commandArgs);
        }

        private IList<byte> GetDetailBytesFromResponse(string hexCommand, IList<byte> responseBytes)
        {
            var responsePartCount = responseBytes.Count;
            // The hex form has two header bytes and a trailing error byte, so Skip(2) plus Count-3
            // leaves only the payload.
            if (responsePartCount < 3)
            {
                _logger.ErrorFormat("Response to command [{0}] did not have at least 3 parts (had [{1}])",
                                    hexCommand, responsePartCount);
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }
            var fileError = Enum<SpectroEyeFileErrorTypes>.Parse(responseBytes.Last().ToString());
            if (fileError != SpectroEyeFileErrorTypes.NoError)
            {
                _logger.ErrorFormat("Response to command [{0}] contained file error [{1}]", hexCommand, fileError);
                throw new ApplicationException(Properties.Resources.ErrorInvalidResponse);
            }
            return responseBytes.Skip(2).Take(responsePartCount - 3).ToArray();
        }

        public string GetStringFromHexResponse(string response)
        {
            IList<byte> responseBytes = GetBytesFromHexResponse(response);
            return _stringUtility.ConvertAsciiBytes(responseBytes.ToArray());
        }

        #endregion
    }
}
