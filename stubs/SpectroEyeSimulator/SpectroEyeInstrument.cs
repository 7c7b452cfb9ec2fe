// Stands in for the SpectroEye instrument (a handheld spectrophotometer on a serial line) that 010 CxFLoader and
// 023 SpectroEyeLib talk to. It answers the commands those two send: target id,
// parameters, measurement query, device data, language, and the DOS file system of drives A: (reference libraries,
// \DATABASE\REFLIB) and B: (colour guides, ColGuide) with free space, entries, status, create, delete, block
// read/write with checksum, format and colour-guide slots 16..20 (read from the .CGD headers).
// A command is ";" + text + CR LF. Text starting with a space is decimal (one token per field, strings as a byte
// count and one token per byte) and gets a decimal reply; any other text is hex (two digits per byte, values
// little-endian) and gets a hex reply. Replies are ":" + text. Every file reply ends with an error byte.
// It measures nothing: the measurement query always says "no measurement".
namespace SpectroEyeSimulator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>The simulated instrument's state and its answer to one command line.</summary>
    public class SpectroEyeInstrument
    {
        public const string ReferenceLibraryDrive = "A:";
        public const string ColorGuideDrive = "B:";

        private const int BlockSize = 512;

        /// <summary>A stored file: its content and the size given when it was created.</summary>
        public class DeviceFile
        {
            public List<byte> Data = new List<byte>();
            public int CreatedSize;
            public DateTime Date = DateTime.Now;
        }

        private readonly Dictionary<string, SortedDictionary<string, DeviceFile>> drives = new Dictionary<string, SortedDictionary<string, DeviceFile>>();
        private readonly Dictionary<string, string> directories = new Dictionary<string, string>();
        private string currentDrive = ReferenceLibraryDrive;

        public SpectroEyeInstrument()
        {
            drives[ReferenceLibraryDrive] = new SortedDictionary<string, DeviceFile>();
            drives[ColorGuideDrive] = new SortedDictionary<string, DeviceFile>();
            directories[ReferenceLibraryDrive] = "\\DATABASE\\REFLIB";
            directories[ColorGuideDrive] = "ColGuide";
            FreeSpace = 2000000;
            SerialNumber = 12345;
            FirmwareVersion = "3.01";
            LanguageCode = 0xD0;
        }

        public int FreeSpace { get; set; }
        public int SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public byte LanguageCode { get; set; }

        /// <summary>Files of a drive ("A:" or "B:") by their 8.3 name, e.g. "PAINTS.LIB".</summary>
        public IDictionary<string, DeviceFile> Files(string drive)
        {
            return drives[drive];
        }

        /// <summary>Answers one command (the text between ';' and CR LF); null when the command is unknown.</summary>
        public string Reply(string command)
        {
            bool isDecimal = command.StartsWith(" ");
            List<int> tokens = isDecimal
                ? command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(t => int.Parse(t, CultureInfo.InvariantCulture)).ToList()
                : Enumerable.Range(0, command.Length / 2).Select(i => Convert.ToInt32(command.Substring(2 * i, 2), 16)).ToList();
            Reply reply = Answer(tokens, isDecimal);
            return reply == null ? null : ":" + reply.ToString(isDecimal);
        }

        private Reply Answer(List<int> t, bool isDecimal)
        {
            if (t.Count == 0)
            {
                return null;
            }
            switch (t[0])
            {
                case 0:     // parameters
                    return new Reply().Byte(11).Byte(0).Byte(0);
                case 43:    // target id: type 6 (SpectroEye) is the 4th field from the end
                    return new Reply().Byte(49).Byte(2).Byte(6).Byte(1).Byte(0).Byte(0);
                case 7:     // measurement performed?
                    return new Reply().Byte(18).Byte(0).Byte(0);
                case 0xB5:  // device data, 59 bytes
                    return new Reply().Byte(0xB6).Text("SpectroEye", 18).Byte(80).Text("36D00000", 8).Long(SerialNumber)
                        .Text(FirmwareVersion, 12).Text("", 16);
                case 0x5B:  // language
                    return new Reply().Byte(0x5C).Byte(0).Byte(LanguageCode);
                case 0xC8:
                    return t.Count > 1 ? FileCommand(t[1], t.Skip(2).ToList(), isDecimal) : null;
            }
            return null;
        }

        private Reply FileCommand(int command, List<int> args, bool isDecimal)
        {
            SortedDictionary<string, DeviceFile> files = drives[currentDrive];
            string name = args.Count >= 12 ? FileName(args.Take(12)) : null;
            DeviceFile file = null;
            if (name != null)
            {
                files.TryGetValue(name, out file);
            }
            switch (command)
            {
                case 0x00:  // current drive
                    return Entry(0x00, currentDrive, 0).Byte(0);
                case 0x0A:  // current directory
                    return Entry(0x00, directories[currentDrive], 1).Byte(0);
                case 0x01:  // change drive: count, chars, 0
                {
                    string drive = Chars(args).ToUpperInvariant();
                    drive = drive.Length >= 2 ? drive.Substring(0, 2) : drive;
                    if (!drives.ContainsKey(drive))
                    {
                        return Header(0x01).Byte(2);
                    }
                    currentDrive = drive;
                    return Header(0x01).Byte(0);
                }
                case 0x0B:  // change directory
                    directories[currentDrive] = Chars(args);
                    return Header(0x01).Byte(0);
                case 0x03:  // free space
                    return Header(0x10).Long(FreeSpace).Byte(0);
                case 0x17:  // entry count: ".", ".." and the files
                    return Header(0x03).Short(files.Count + 2).Byte(0);
                case 0x18:  // entry i
                {
                    int index = isDecimal ? args[0] : args[0] + 256 * args[1];
                    if (index < 2)
                    {
                        return Entry(0x00, index == 0 ? "." : "..", 1).Byte(0);
                    }
                    if (index - 2 >= files.Count)
                    {
                        return Entry(0x00, "", 2).Byte(6);
                    }
                    return Entry(0x00, files.Keys.ElementAt(index - 2), 2).Byte(0);
                }
                case 0x16:  // status
                    if (file == null)
                    {
                        return Header(0x02).Long(0).Byte(0).Byte(0).Byte(0).Byte(0).Byte(0).Byte(0).Byte(0).Byte(0).Byte(2);
                    }
                    return Header(0x02).Long(file.CreatedSize).Byte(file.Date.Day).Byte(file.Date.Month).Byte(file.Date.Year / 100)
                        .Byte(file.Date.Year % 100).Byte(file.Date.Hour).Byte(file.Date.Minute).Byte(file.Date.Second).Byte(0).Byte(0);
                case 0x14:  // delete
                    if (file == null)
                    {
                        return Header(0x01).Byte(2);
                    }
                    FreeSpace += file.CreatedSize;
                    files.Remove(name);
                    return Header(0x01).Byte(0);
                case 0x19:  // create: name, 01 (replace), size
                {
                    int size = LittleEndian(args, 13, 4);
                    if (file != null)
                    {
                        FreeSpace += file.CreatedSize;
                    }
                    if (size > FreeSpace)
                    {
                        return Header(0x01).Byte(14);
                    }
                    FreeSpace -= size;
                    files[name] = new DeviceFile { CreatedSize = size };
                    return Header(0x01).Byte(0);
                }
                case 0x1E:  // access start
                case 0x1F:  // access end
                    return Header(0x01).Byte(file == null ? 2 : 0);
                case 0x20:  // write block: name, offset, 512 bytes, checksum
                {
                    if (file == null)
                    {
                        return Header(0x01).Byte(9);
                    }
                    int offset = LittleEndian(args, 12, 4);
                    List<byte> data = args.Skip(16).Take(BlockSize).Select(b => (byte)b).ToList();
                    if (Checksum(data) != LittleEndian(args, 16 + BlockSize, 2))
                    {
                        return Header(0x01).Byte(11);
                    }
                    while (file.Data.Count < offset + BlockSize)
                    {
                        file.Data.Add(0);
                    }
                    for (int i = 0; i < BlockSize; i++)
                    {
                        file.Data[offset + i] = data[i];
                    }
                    file.Date = DateTime.Now;
                    return Header(0x01).Byte(0);
                }
                case 0x21:  // read block: name, offset
                {
                    if (file == null)
                    {
                        return Header(0x04).Bytes(new byte[BlockSize]).Short(1).Byte(1).Byte(2);
                    }
                    int offset = LittleEndian(args, 12, 4);
                    byte[] block = new byte[BlockSize];
                    for (int i = 0; i < BlockSize && offset + i < file.Data.Count; i++)
                    {
                        block[i] = file.Data[offset + i];
                    }
                    bool endOfFile = offset + BlockSize >= TrimmedLength(file);
                    return Header(0x04).Bytes(block).Short(Checksum(block)).Byte(endOfFile ? 1 : 0).Byte(0);
                }
                case 0x02:  // format: count, drive chars, 0
                {
                    string drive = Chars(args).ToUpperInvariant();
                    drive = drive.Length >= 2 ? drive.Substring(0, 2) : drive;
                    if (!drives.ContainsKey(drive))
                    {
                        return Header(0x01).Byte(7);
                    }
                    foreach (DeviceFile removed in drives[drive].Values)
                    {
                        FreeSpace += removed.CreatedSize;
                    }
                    drives[drive].Clear();
                    return Header(0x01).Byte(0);
                }
                case 0x40:  // colour guide slot: slot, name length, name, 0 = occupied
                {
                    int slot = args[0];
                    foreach (DeviceFile guide in drives[ColorGuideDrive].Values)
                    {
                        if (guide.Data.Count >= 44 && guide.Data[2] * 256 + guide.Data[3] == slot)
                        {
                            string guideName = Encoding.ASCII.GetString(guide.Data.GetRange(12, 32).ToArray()).TrimEnd('\0');
                            return new Reply().Byte(0xC9).Byte(0x40).Byte(slot).Byte(guideName.Length).Text(guideName, guideName.Length).Byte(0);
                        }
                    }
                    return new Reply().Byte(0xC9).Byte(0x40).Byte(slot).Byte(0).Byte(1);
                }
            }
            return null;
        }

        /// <summary>Block checksum: the sum of the bytes in 16 bits, 0 given as 1.</summary>
        public static int Checksum(IEnumerable<byte> data)
        {
            int sum = data.Sum(b => (int)b) & 0xFFFF;
            return sum == 0 ? 1 : sum;
        }

        /// <summary>The stored length without the zero padding of the last written block.</summary>
        private static int TrimmedLength(DeviceFile file)
        {
            int length = file.Data.Count;
            while (length > 0 && file.Data[length - 1] == 0)
            {
                length--;
            }
            return length;
        }

        /// <summary>12 name bytes ("NAME    .EXT" or "NAME.EXT" padded with NULs) as "NAME.EXT".</summary>
        private static string FileName(IEnumerable<int> bytes)
        {
            return new string(bytes.Select(b => (char)b).Where(c => c != '\0' && c != ' ').ToArray()).ToUpperInvariant();
        }

        /// <summary>A count-prefixed, NUL-terminated string argument.</summary>
        private static string Chars(List<int> args)
        {
            return new string(args.Skip(1).Take(Math.Max(0, args[0] - 1)).Select(b => (char)b).ToArray()).TrimEnd('\0');
        }

        private static int LittleEndian(List<int> args, int start, int count)
        {
            int value = 0;
            for (int i = count - 1; i >= 0; i--)
            {
                value = value * 256 + (start + i < args.Count ? args[start + i] : 0);
            }
            return value;
        }

        private static Reply Header(int second)
        {
            return new Reply().Byte(0xC9).Byte(second);
        }

        /// <summary>A directory entry: header, name length (with its NUL), name, NUL, type.</summary>
        private static Reply Entry(int second, string name, int type)
        {
            return Header(second).Byte(name.Length + 1).Text(name, name.Length + 1).Byte(type);
        }
    }

    /// <summary>Reply fields, written as hex (little-endian bytes) or decimal (one token per field).</summary>
    public class Reply
    {
        private readonly List<KeyValuePair<long, int>> fields = new List<KeyValuePair<long, int>>();

        public Reply Byte(int value) { return Field(value, 1); }
        public Reply Short(int value) { return Field(value, 2); }
        public Reply Long(int value) { return Field(value, 4); }

        public Reply Bytes(IEnumerable<byte> bytes)
        {
            foreach (byte b in bytes)
            {
                Byte(b);
            }
            return this;
        }

        /// <summary>The text in a field of the given width, padded with NULs.</summary>
        public Reply Text(string text, int width)
        {
            byte[] bytes = new byte[width];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, width), bytes, 0);
            return Bytes(bytes);
        }

        private Reply Field(long value, int width)
        {
            fields.Add(new KeyValuePair<long, int>(value, width));
            return this;
        }

        public string ToString(bool isDecimal)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<long, int> field in fields)
            {
                if (isDecimal)
                {
                    text.Append(' ').Append(field.Key.ToString(CultureInfo.InvariantCulture));
                    continue;
                }
                for (int i = 0; i < field.Value; i++)
                {
                    text.Append(((field.Key >> (8 * i)) & 0xFF).ToString("X2", CultureInfo.InvariantCulture));
                }
            }
            return text.ToString();
        }
    }
}
