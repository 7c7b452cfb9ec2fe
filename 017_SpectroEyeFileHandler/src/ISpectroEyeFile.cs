namespace SpectroEyeFileHandler
{
    public interface ISpectroEyeFile
    {
        string PCFilename { get; }
        string DeviceFilename { get; }
        string DeviceFileExtension { get; }
        string DeviceDrive { get; }
        string DeviceDirectory { get; }
        string Content { get; }
        bool IsContentASCII { get; }
        bool IsContentHex { get; }
        long FileSize { get; }
        XRGATransformer.CalibrationSpace DeviceCalibrationSpace { get; set; }
        /// <summary>
        /// Used together with GetNrOfDataBlocks and GetDataBlock, which cut Content into blocks of
        /// this size.
        /// </summary>
        long GetDeviceFileSize(int blockSize); // get the size of the file to be written to the SD card (may be bigger than the original file due to block size dependencies)
        long NrOfObjects { get; }
        bool HasSlots { get; }
        short Slot { set; }
        int GetNrOfDataBlocks(int blockSize);
        string GetDataBlock(int block, int blockSize);
    }

    public enum LibraryType 
    {
	    eUndefined,
	    eReferenceLibrary,
	    eColorGuide,
    };
}
