/*
 * Serializes a color library into a color-guide file for a SpectroEye device, held as a hex string
 * with two characters per byte. Content builds the data once, on first read, through ConvertFile
 * and caches it, so Slot and DeviceCalibrationSpace must be set before that first read.
 * ConvertFile writes a fixed header, a table of group offsets, a chapter of filters and base
 * colorants, and then the group records. Serializing the groups fills usedPhysicalFilters, and the
 * filter chapter then reads it. The block methods cut the cached hex string into fixed-size chunks
 * and zero-pad the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SpectroEyeFileHandler
{
    class SpectroEyeColorGuide : ISpectroEyeFile
    {
        /// <summary>
        /// Cached device file name, built on first read of DeviceFilename. Null or empty means it
        /// has not been built yet.
        /// </summary>
        private string deviceFilename;
        private Library library;
        /// <summary>
        /// Slot number written into the header. It is clamped to 1..20 when the content is built,
        /// so the initial 0 becomes 1.
        /// </summary>
        private short slot;
        /// <summary>
        /// Hex text of the whole file, two characters per byte. It stays null until Content is
        /// first read.
        /// </summary>
        private string content;
        private XRGATransformer.CalibrationSpace deviceCalibrationSpace;
        /// <summary>
        /// Filters for which at least one exported color has a spectrum. It is recreated in
        /// ConvertFile and filled while the groups are serialized.
        /// </summary>
        private Dictionary<CxFHelper.PhysicalFilter, int> usedPhysicalFilters;

        public SpectroEyeColorGuide(Library library, XRGATransformer.CalibrationSpace deviceCalibrationSpace)
        {
            this.library = library;
            this.slot = 0;
            this.deviceCalibrationSpace = deviceCalibrationSpace;
            Colorimetry.CMetryFilter.Initialize();
        }

        #region ISpectroEyeFile Members

        public string PCFilename
        {
            get { return this.library.CxFFileName; }
        }

        public string ColorGuideName
        {
            get { return this.library.Name; }
        }

        public string DeviceFilename
        {
            get
            {
                // Built once from the CxF file name with its directory removed, then reused. Later
                // changes to the library file name do not change it.
                if (this.deviceFilename == null || this.deviceFilename == "")
                {
                    string fileName = this.library.CxFFileName;
                    fileName = System.IO.Path.GetFileName(fileName);

                    this.deviceFilename = SpectroEyeFileManager.GetDOSFileName(fileName, LibraryType.eColorGuide, this.DeviceFileExtension);
                }
                return this.deviceFilename; 
            }
        }

        public string DeviceFileExtension
        {
            get { return "CGD"; }
        }

        public string DeviceDrive
        {
            get { return SpectroEyeDirectoryInfo.COLORGUIDE_DRIVE; }
        }

        public string DeviceDirectory
        {
            get { return SpectroEyeDirectoryInfo.COLORGUIDE_DIRECTORY; }
        }

        public string Content
        {
            get
            {
                if (this.content == null)
                {
                    this.content = this.ConvertFile();
                }
                return this.content;
            }
        }

        public bool IsContentASCII
        {
            get { return false; }
        }

        public bool IsContentHex
        {
            get { return true; }
        }

        public long FileSize
        {
            get
            {
                // Two hex characters per byte, so 1000 characters give 500 bytes.
                return (long) (this.Content.Length / 2.0);
            }
        }
        
        public XRGATransformer.CalibrationSpace DeviceCalibrationSpace
        {
            get
            {
                return this.deviceCalibrationSpace;
            }
            set
            {
                this.deviceCalibrationSpace = value;
            }
        }

        public long GetDeviceFileSize(int blockSize)
        {
            // Rounded up to whole blocks: 500 bytes with a block size of 128 give 4 blocks, so 512
            // bytes.
            return blockSize * this.GetNrOfDataBlocks(blockSize);
        }

        public long NrOfObjects
        {
            // Counts every color in the library, not just the colors of the active groups.
            // ConvertFile writes this count into the header.
            get { return this.library.Colors.Count; }
        }

        public bool HasSlots
        {
            get { return true; }
        }

        public short Slot
        {
            set
            {
                this.slot = value;
            }
        }

        #endregion

        public int GetNrOfDataBlocks(int blockSize)
        {
            // Ceiling division in bytes: (500 + 127) / 128 = 4 for 500 bytes and blocks of 128.
            return (this.Content.Length / 2 + blockSize - 1) / blockSize;
        }

        public string GetDataBlock(int block, int blockSize)
        {
            // Offset in hex characters, two per byte, so block 3 of size 128 starts at character
            // 768. The block must be below GetNrOfDataBlocks, or Substring throws.
            int startPos = block * blockSize * 2;
            if (this.Content.Length >= startPos + 2 * blockSize)
            {
                return this.Content.Substring(startPos, 2 * blockSize);
            }

            // special handling for last block if necessary
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(this.Content.Substring(startPos, this.Content.Length - startPos));
            // Pads with '0' characters to a full block. With 1000 characters, block 3 of size 128
            // takes the last 232 characters and adds 24, giving 256 characters (128 bytes).
            stringBuilder.Append('0', startPos + 2 * blockSize - this.Content.Length);
            return stringBuilder.ToString();
        }

        private string ConvertFile()
        {
            // create text file stream
            StringBuilder fileStream = new StringBuilder();

            // create chapter 1  - file header with file ID, slot number, two header shorts, timestamp (10.000*year+100*month+day) 
            // and color guide name (at most 20 characters)
            this.AppendShort(fileStream, 1);
            // Clamps slot to 1..20 (0 becomes 1, 25 becomes 20) and stores the clamped value back
            // in the field.
            this.slot = System.Math.Max((short)1, this.slot);
            this.slot = System.Math.Min((short)20, this.slot);
            this.AppendShort(fileStream, this.slot);
            this.AppendShort(fileStream, 10);
            this.AppendShort(fileStream, 0);

            // The date is packed as a decimal number, 10000*year+100*month+day, and written as a
            // four-byte big-endian value.
            long timeStamp = 10000 * this.library.TimeStamp.Year + 100 * this.library.TimeStamp.Month + this.library.TimeStamp.Day;
            this.AppendLong(fileStream, timeStamp);
            string colorGuideName = this.ColorGuideName;
            if (colorGuideName.Length > 20)
            {
                colorGuideName = colorGuideName.Substring(0, 20);
            }
            // The name is truncated to 20 characters and zero-padded to a fixed 32 bytes, so the
            // whole header, through the object count, is always 52 bytes.
            this.AppendString(fileStream, colorGuideName, 32);

            // get color groups
            List<ColorGroup> colorGroups = this.library.ActiveColorGroups;
            // Without active groups, one group named after the library holds all library colors.
            if (colorGroups == null || colorGroups.Count == 0)
            {
                // no groups, then add everything
                colorGroups = new List<ColorGroup>();
                ColorGroup group = new ColorGroup(this.library.Name, this.library);
                group.Colors = this.library.Colors;
                colorGroups.Add(group);
            }

            // chapter 1 end - empty short, # grups, # total objects
            this.AppendShort(fileStream, 0);
            this.AppendShort(fileStream, Convert.ToInt16(colorGroups.Count));
            this.AppendLong(fileStream, this.NrOfObjects);

            // Reset before the groups are serialized. GetAllGroupsASCIIHEX records each filter it
            // meets here, and GetFilterAndBaseColorASCIIHexStream, called afterwards, lists
            // exactly those filters. Calling them in the other order would give an empty filter
            // list.
            this.usedPhysicalFilters = new Dictionary<CxFHelper.PhysicalFilter, int>();

            // create chapters 2 - n-1  (each group)
            List<string> groupsASCIIHEX = this.GetAllGroupsASCIIHEX(colorGroups);
            // build stream for everything coming after group info
            string filterBasecolorStream = this.GetFilterAndBaseColorASCIIHexStream();
            // Byte offset of the first group: the header bytes so far, plus the filter and
            // base-colorant chapter, plus four bytes for each offset entry still to be written.
            // With the 52-byte header, a 40-byte filter chapter and 3 groups, the first group
            // starts at 52 + 40 + 12 = 104.
            long position = ((fileStream.Length + filterBasecolorStream.Length) / 2) + colorGroups.Count * 4;
            for (int i = 0; i < groupsASCIIHEX.Count; i++)
            {
                this.AppendLong(fileStream, position);
                long increasePosition = groupsASCIIHEX[i].Length / 2;
                // Each following group starts right after the bytes of the previous group.
                position += increasePosition;
            }

            // create chapter n  - filters and base colors
            fileStream.Append(filterBasecolorStream);

            // create chapter n+1 (the group descriptions)
            for (int i = 0; i < groupsASCIIHEX.Count; i++)
            {
                fileStream.Append(groupsASCIIHEX[i]);
            }

            return fileStream.ToString();
        }

        private void AppendChar(StringBuilder builder, byte value)
        {
            // A byte is always below 256, so the modulo leaves it unchanged.
            builder.Append(String.Format("{0:X2}", value % 256));
        }

        private void AppendChar(StringBuilder builder, sbyte value)
        {
            // Negative values are written in two's complement, so -13 becomes F3.
            builder.Append(String.Format("{0:X2}", value));
        }

        private void AppendShort(StringBuilder builder, short value)
        {
            // Big-endian, high byte first: 300 becomes 01 2C.
            builder.Append(String.Format("{0:X2}", value / 256));
            builder.Append(String.Format("{0:X2}", value % 256));
        }

        private void AppendLong(StringBuilder builder, long value)
        {
            // Four bytes, most significant first: 104 becomes 00 00 00 68.
            builder.Append(String.Format("{0:X2}", (value >> 24) % 256));
            builder.Append(String.Format("{0:X2}", (value >> 16) % 256));
            builder.Append(String.Format("{0:X2}", (value >> 8) % 256));
            builder.Append(String.Format("{0:X2}", value % 256));
        }

        private void AppendString(StringBuilder builder, string value, int length)
        {
            for (int i = 0; i < value.Length; i++)
            {
                // One byte per character. Convert.ToByte throws OverflowException for characters
                // above 255.
                this.AppendChar(builder, Convert.ToByte(value[i]));
            }
            // Zero-pads up to length. A value already that long or longer gets neither padding nor
            // a terminator.
            for (int i = value.Length; i < length; i++)
            {
                this.AppendChar(builder, (sbyte) 0);
            }
            // A length of 0 means variable length: the text is followed by one zero terminator, so
            // Red becomes 52 65 64 00.
            if (length == 0)
            {
                this.AppendChar(builder, (sbyte)0);
            }
        }

        private void AlignTwoByte(StringBuilder stream)
        {
            // Length is counted in hex characters, so a length not divisible by 4 means an odd
            // byte count, which gets one zero byte.
            if (stream.Length % 4 != 0)
            {
                this.AppendChar(stream, (sbyte)0);
            }
        }

        private int GetColorantIndex(string colorantName)
        {
            // Callers store this index plus 1, so a name that IndexOf does not find (-1) is
            // written as 0.
            return this.library.BaseColorants.IndexOf(colorantName);
        }

        private List<string> GetAllGroupsASCIIHEX(List<ColorGroup> colorGroups)
        {
            List<string> allGroups = new List<string>();
            for (int i = 0; i < colorGroups.Count; i++)
            {
                ColorGroup colorGroup = colorGroups[i];
                StringBuilder groupStream = new StringBuilder();
                // Group record: a type short of 3, the color count, the zero-terminated name from
                // GetName(20), and an alignment byte if needed.
                this.AppendShort(groupStream, 3);
                this.AppendShort(groupStream, Convert.ToInt16(colorGroup.Colors.Count));

                this.AppendString(groupStream, colorGroups[i].GetName(20), 0);
                this.AlignTwoByte(groupStream);

                for (int j = 0; j < colorGroup.Colors.Count; j++)
                {
                    StringBuilder colorStream = new StringBuilder();
                    Color color = colorGroups[i].Colors[j];

                    // check all physical filters
                    foreach (CxFHelper.PhysicalFilter physicalFilter in color.ReflectanceSpectra.Keys)
                    {
                        // Records every filter an exported color has a spectrum for, so the filter
                        // chapter can be built afterwards.
                        if (!this.usedPhysicalFilters.ContainsKey(physicalFilter))
                        {
                            this.usedPhysicalFilters.Add(physicalFilter, 1);
                        }
                    }

                    // Fallback Lab of 50/0/0, used when the color has no spectrum for any filter
                    // in the range.
                    double l = 50.0;
                    double a = 0.0;
                    double b = 0.0;

                    Colorimetry.Lab lab = null;
                    Colorimetry.ColorimetricCondition condition = new Colorimetry.ColorimetricCondition(Colorimetry.Illuminant.Get("D50"), Colorimetry.Observer.Get("2"));

                    // Each filter present overwrites lab, so the last one in enum order up to
                    // eUVCutFilter decides the written Lab. Lab is computed under D50 and the
                    // 2-degree observer, after conversion to the device calibration space.
                    for (CxFHelper.PhysicalFilter physicalFilter = CxFHelper.PhysicalFilter.eNoFilter; physicalFilter <= CxFHelper.PhysicalFilter.eUVCutFilter; physicalFilter++)
                    {
                        if (!color.ReflectanceSpectra.ContainsKey(physicalFilter))
                        {
                            continue;
                        }
                        Colorimetry.ReflectanceSpectrum deviceSpectrum = this.ConvertToDeviceSpectrum(color, physicalFilter);
                        lab = Colorimetry.Converter.ToLab(deviceSpectrum, condition);
                    }
                    if (lab != null)
                    {
                        l = lab.L;
                        a = lab.a;
                        b = lab.b;
                    }

                    // Convert.ToSByte rounds to the nearest integer and throws OverflowException
                    // outside -128..127, so a = -12.6 is written as -13, i.e. F3.
                    this.AppendChar(colorStream, Convert.ToSByte(l));
                    this.AppendChar(colorStream, Convert.ToSByte(a));
                    this.AppendChar(colorStream, Convert.ToSByte(b));
                    
                    // fourth lab byte is always 0
                    this.AppendChar(colorStream, 0);

                    string colorName = color.Name;
                    // The name is cut to 14 characters and non-ASCII characters become
                    // underscores. It is followed by a terminator, one extra zero byte and
                    // alignment: Red takes 3 + 1 + 1 bytes, and with the 4 Lab bytes the record is
                    // padded from 9 to 10 bytes.
                    if (colorName.Length > 14)
                    {
                        colorName = colorName.Substring(0, 14);
                    }

                    StringBuilder columnName14Stream = new StringBuilder();
                    foreach (char unicodeChar in colorName)
                    {
                        columnName14Stream.Append(unicodeChar < 128 ?  unicodeChar: '_');
                    }
                    this.AppendString(colorStream, columnName14Stream.ToString(), 0);
                    this.AppendChar(colorStream, (sbyte) 0);
                    this.AlignTwoByte(colorStream);

                    // Recipe: the component count, then for each component the 1-based
                    // base-colorant index and the amount times 10000 (0.25 becomes 2500). Amounts
                    // above 3.2767 overflow Int16 and throw.
                    this.AppendShort(colorStream, (short) color.RecipeComponents.Count);
                    for (int k = 0; k < color.RecipeComponents.Count; k++)
                    {
                        int colorantIndex = this.GetColorantIndex(color.RecipeComponents[k].Key);
                        this.AppendShort(colorStream, (short) (colorantIndex + 1));
                        this.AppendShort(colorStream, Convert.ToInt16(10000.0 * color.RecipeComponents[k].Value));
                    }

                    // The flag is 1 when the color carries a D65-filter spectrum.
                    this.AppendShort(colorStream, (short) (color.ReflectanceSpectra.ContainsKey(CxFHelper.PhysicalFilter.eD65Filter) ? 1 : 0));
                    
                    // filter based reflectance spectra
                    for (CxFHelper.PhysicalFilter physicalFilter = CxFHelper.PhysicalFilter.eNoFilter; physicalFilter <= CxFHelper.PhysicalFilter.eUVCutFilter; physicalFilter++)
                    {
                        if (!color.ReflectanceSpectra.ContainsKey(physicalFilter))
                        {
                            continue;
                        }
                        // The stored spectrum is written as it is, without the calibration-space
                        // conversion used for Lab. Its first 36 values are scaled so 1.0 becomes
                        // 16384 (40 00), and values of 2.0 or more overflow Int16.
                        ReflectanceSpectrum deviceSpectrum = color.ReflectanceSpectra[physicalFilter];
                        for (int index = 0; index < 36; index++)
                        {
                            this.AppendShort(colorStream, Convert.ToInt16(16384.0 * deviceSpectrum.Values[index]));
                        }
                    }

                    // Each color record is prefixed by its length in bytes, counting the two-byte
                    // length field itself, so a 10-byte record is written as 12.
                    this.AppendShort(groupStream, Convert.ToInt16(colorStream.Length / 2 + 2));
                    groupStream.Append(colorStream.ToString());
                }

                allGroups.Add(groupStream.ToString());
            }
            return allGroups;
        }

        private Colorimetry.ReflectanceSpectrum ConvertToDeviceSpectrum(Color color, CxFHelper.PhysicalFilter physicalFilter)
        {
            // Returns a device-space copy when the spectrum exists and null otherwise. The
            // transformer is only called when the stored calibration space differs from the
            // device's.
            if (color.ReflectanceSpectra.ContainsKey(physicalFilter))
            {
                ReflectanceSpectrum internalSpectrum = color.ReflectanceSpectra[physicalFilter];
                // convert to the needed color space
                ReflectanceSpectrum deviceSpectrum = internalSpectrum;
                if (this.DeviceCalibrationSpace != internalSpectrum.CalibrationSpace)
                {
                    deviceSpectrum = new XRGATransformer().TransformTo(internalSpectrum, this.DeviceCalibrationSpace);
                }
                return new Colorimetry.ReflectanceSpectrum(deviceSpectrum.Values);
            }
            return null;
        }

        private string GetFilterAndBaseColorASCIIHexStream()
        {
            StringBuilder filterStream = new StringBuilder();
            for (CxFHelper.PhysicalFilter physicalFilter = CxFHelper.PhysicalFilter.eNoFilter; physicalFilter <= CxFHelper.PhysicalFilter.eUVCutFilter; physicalFilter++)
            {
                if (this.usedPhysicalFilters.ContainsKey(physicalFilter))
                {
                    // Lists, in enum order, each filter used by an exported color, as a two-byte
                    // filter code.
                    this.AppendShort(filterStream, Convert.ToInt16(physicalFilter));
                }
            }
            StringBuilder filterBasecolorStream = new StringBuilder();
            // Number of filter codes at four hex characters per short, so 12 characters mean 3
            // filters.
            this.AppendShort(filterBasecolorStream, Convert.ToInt16(filterStream.Length/4));
            filterBasecolorStream.Append(filterStream.ToString());

            this.AppendShort(filterBasecolorStream, Convert.ToInt16(this.library.BaseColorants.Count));
            foreach (string baseColorant in this.library.BaseColorants)
            {
                // Base-colorant names are cut to 16 characters and each is zero-terminated, in
                // list order. The 1-based recipe indices refer to this order.
                string colorantName = baseColorant.Substring(0, Math.Min(baseColorant.Length, 16));
                this.AppendString(filterBasecolorStream, colorantName, 0);
            }
            this.AlignTwoByte(filterBasecolorStream);
            return filterBasecolorStream.ToString();
        }
    }
}
