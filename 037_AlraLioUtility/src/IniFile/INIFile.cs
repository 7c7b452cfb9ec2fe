using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

// ReSharper disable CheckNamespace
namespace AlraLio.Utility.IniFile
// ReSharper restore CheckNamespace
{
    public class INIFile : IFormattedINIFile, IINIFile
    {
        // This struct encapsulates a section and key pairing.  Its main
        // purpose is as a key into the ini file values dictionary to
        // speed up value lookup.
        struct TSectionKey
        {
            /// <summary>
            /// Both parts are lower-cased on construction, so lookups ignore case. "[Main] Port"
            /// and "[main] port" map to the same entry. Struct equality compares these two fields.
            /// </summary>
            readonly string _section;
            readonly string _key;
            public TSectionKey(string section, string key)
            {
                // A null section or key throws NullReferenceException here. Every getter and
                // setter passes through this constructor.
                _section = section.ToLower();
                _key = key.ToLower();
            }

            public override string ToString()
            {
                return string.Format("Section: {0}  Key: {1}", _section, _key);
            }
        }

        readonly string _iniFileName = string.Empty;

        readonly Encoding _encoding;

        private IniLibraryLoadedDelegate _iniLibraryLoaded;

        public event IniLibraryLoadedDelegate IniLibraryLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _iniLibraryLoaded += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _iniLibraryLoaded -= value; }
        }

        // this dictionary will hold all the "sectionname:key"
        // pairs parsed from the ini file.  The intention
        // is to use this for faster lookup than searching through the
        // file everytime
        private readonly Dictionary<TSectionKey, string> _dictionary = new Dictionary<TSectionKey, string>();

        // A copy of the ini file parsed into a list of strings.  This is
        // to have access to all the comments for rewriting the file
        readonly List<string> _fileLines = new List<string>();

        private bool _dictionaryLoaded;

        protected INIFile()
        {
        }

        /// <summary>
        /// Constructor that takes a file locator where you can pass a filename that 
        /// is located in the common ini file directory
        /// </summary>
        /// <param name="fileLocationHelper">A file locator that knows where the standard AlraLio ini directory is</param>
        /// <param name="fileName">name of the ini file</param>
        protected internal INIFile(FileLocationHelper fileLocationHelper, string fileName)
            : this(fileLocationHelper, fileName, new UTF8Encoding(false))
        {
        }

        /// <summary>
        /// Constructor that takes the directory and the name of the ini file
        /// </summary>
        /// <param name="directory">directory of the ini file</param>
        /// <param name="fileName">name of the ini file</param>
        internal INIFile(string directory, string fileName)
            : this(directory, fileName, new UTF8Encoding(false))
        {
        }

        /// <param name="directory">directory of the ini file</param>
        /// <param name="fileName">Путь к ini-файлу</param>
        /// <param name="encoding">Кодировка ini-файла</param>
        internal INIFile(string directory, string fileName, Encoding encoding)
        {
            _iniFileName = Path.Combine(directory, fileName);
             _encoding = encoding;

            InitDictionary();
        }

        /// <param name="fileLocationHelper">A file locator that knows where the standard AlraLio ini directory is</param>
        /// <param name="fileName">Путь к ini-файлу</param>
        /// <param name="encoding">Кодировка ini-файла</param>
        internal INIFile(FileLocationHelper fileLocationHelper, string fileName, Encoding encoding)
        {
            _iniFileName = Path.Combine(fileLocationHelper.GetIniFileDirectory(), fileName);
            _encoding = encoding;

            InitDictionary();
        }

        private void InitDictionary()
        {
            _dictionaryLoaded = false;
            _dictionary.Clear();
            _fileLines.Clear();
        }

        public void LoadDictionary()
        {
            if (_dictionaryLoaded)
                return;

            _fileLines.Clear();
            _dictionary.Clear();

            // A missing file counts as loaded and stays empty until ReloadIniFile or Clear is
            // called. A file created externally afterwards is not picked up.
            if (!File.Exists(_iniFileName))
            {
                _dictionaryLoaded = true;
                return;
            }

            var lines = File.ReadAllLines(_iniFileName, _encoding);
            _dictionaryLoaded = true;
            string appName = null;
            foreach (var line in lines)
            {
                _fileLines.Add(line);

                var anOriginal = line.Trim();

                // If this is a comment, we don't care about the line
                if (anOriginal.StartsWith(";") || anOriginal.Length == 0)
                    continue;

                // Check to see if this is a section name
                if (anOriginal.StartsWith("[") && anOriginal.EndsWith("]"))
                {
                    // Found a section name that can be used in the keyValue pairing.
                    var maybeAppName = anOriginal.Substring(1, anOriginal.Length - 2);
                    // A blank header such as "[ ]" is ignored, and the keys under it are filed
                    // under the previous section. Before the first valid header, appName is null,
                    // so keys there are skipped.
                    if (maybeAppName.Trim().Length > 0)
                        appName = maybeAppName.Trim();
                }
                // We found a key to store in the dictionary so long as
                // we already found an application name
                else if (anOriginal.Contains("=") && appName != null)
                {
                    var indexKeyValueSeparator = anOriginal.IndexOf("=", StringComparison.Ordinal);
                    var extractedKey = anOriginal.Substring(0, indexKeyValueSeparator).Trim();
                    // When '=' is the last character, the value is empty rather than being read
                    // from an out-of-range substring. For "a=", the index is 1 and the length is
                    // 2, so the value is "".
                    var extractedValue = indexKeyValueSeparator + 1 == anOriginal.Length
                        ? string.Empty
                        : anOriginal.Substring(indexKeyValueSeparator + 1, anOriginal.Length - indexKeyValueSeparator - 1).Trim();

                    var key = new TSectionKey(appName, extractedKey);
					
                    // The first occurrence of a section/key pair wins. Later duplicates stay in
                    // _fileLines but are never visible through the dictionary, and SetValue
                    // rewrites only the first matching line.
                    if (!_dictionary.ContainsKey(key))
                        _dictionary.Add(key, extractedValue);
                }
            }

            // Listeners fire only after a real file has been parsed, never for a missing file and
            // never on cached calls.
            if (_iniLibraryLoaded != null)
            {
                _iniLibraryLoaded.Invoke();
            }
        }

        public void SetBool(string appName, string keyName, bool value)
        {
            SetValue(appName, keyName, value.ToString());
        }

        public virtual void SetValue(string appName, string keyName, string value)
        {
            // An '=' in the key would split the written line differently when it is read back, so
            // it is rejected before anything is loaded or written.
            if (keyName.Contains("="))
                throw new ApplicationException("Invalid key");

            try
            {
                LoadDictionary();

                var key = new TSectionKey(appName, keyName);

                if (_dictionary.ContainsKey(key))
                {
                    // An unchanged value skips the file write entirely.
                    if (_dictionary[key] == value)
                        return;

                    // We need to update the file and the dictionary.
                    // Flip through the filelines list looking for the match
                    // i.e. while not already found and not at the end of
                    // the file
                    var foundMatch = false;
                    // The scan stops at the first matching key in the first matching section
                    // header. Once foundMatch is true, section headers are no longer checked, so
                    // the search runs on into later sections. If the key is only found there, the
                    // wrong line can be rewritten.
                    for (var i = 0; i < _fileLines.Count; i++)
                    {
                        var line = _fileLines[i].Trim();

                        // check to see if we're found a section name
                        if (!foundMatch && line.StartsWith("[") && line.EndsWith("]"))
                        {
                            var currentLine = line.Substring(1, line.Length - 2).Trim().ToLower();
                            if (currentLine.Equals(appName.ToLower()))
                                foundMatch = true;
                        }
                        else if (foundMatch && line.Contains("="))
                        {
                            var indexKeyDelimiter = line.IndexOf("=", StringComparison.Ordinal);
                            var currentLine = line.Substring(0, indexKeyDelimiter).Trim().ToLower();
                            if (currentLine.Equals(keyName.ToLower()))
                            {
                                // Only the text up to and including '=' is kept from the original
                                // line, so any comment after the old value is dropped. The offset
                                // is taken from the original line, so leading whitespace is kept.
                                _fileLines[i] = _fileLines[i].Substring(0, _fileLines[i].IndexOf("=", StringComparison.Ordinal) + 1) + value;

                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A new key goes at the end of its section, before the next header. This
                    // places it after any trailing blank or comment lines in that section. If the
                    // section is absent, a header and the key are appended to the end of the file.
                    var toInsert = FindInsertPoint(appName);
                    if (toInsert == -1)
                    {
                        _fileLines.Add(string.Format("[{0}]", appName));
                        _fileLines.Add(string.Format("{0}={1}", keyName, value));
                    }
                    else
                    {
                        _fileLines.Insert(toInsert, string.Format("{0}={1}", keyName, value));
                    }
                }

                // The dictionary is updated even if the later file write fails. A failure then
                // surfaces as an ApplicationException while the in-memory value stays changed.
                _dictionary[key] = value;

                //Create the path and file if it doesn't exist
                if (!File.Exists(_iniFileName))
                {
                    // Create the directory
                    var iniDirectory = Path.GetDirectoryName(_iniFileName);
                    if (iniDirectory != null && !Directory.Exists(iniDirectory))
                        Directory.CreateDirectory(iniDirectory);

                    // Create the file
                    File.Create(_iniFileName).Close();
                }

                // This is written with the same _encoding used for reading; the default UTF-8
                // one writes no byte order mark.
                File.WriteAllLines(_iniFileName, _fileLines.ToArray(), _encoding);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Could not write to file", ex);
            }
        }

        public virtual void InsertEmptyLineInSection(string appName)
        {
            LoadDictionary();

            var toInsert = FindInsertPoint(appName);
            if (toInsert == -1)
            {
                _fileLines.Add(string.Format("[{0}]", appName));
                _fileLines.Add(string.Empty);
            }
            else
            {
                _fileLines.Insert(toInsert, string.Empty);
            }

            // Unlike SetValue, the dictionary is not touched here, and write failures are not
            // wrapped.
            File.WriteAllLines(_iniFileName, _fileLines.ToArray(), _encoding);
        }

        public void Clear()
        {
            // Only the cache is cleared. The file is re-read on the next get or set.
            _dictionary.Clear();
            _dictionaryLoaded = false;
        }

        private int FindInsertPoint(string appname)
        {
            var retVal = -1;

            // Returns the index just after the last line of the first matching section, or the
            // list count if that section is last. Returns -1 when no header matches, compared
            // case-insensitively after trimming.
            var lastLine = _fileLines.Count;
            for (var i = 0; i < lastLine; i++)
            {
                var aLine = _fileLines[i].Trim();

                // check to see if we're found the section name
                if (aLine.StartsWith("[") && aLine.EndsWith("]"))
                {
                    var currentLine = aLine.Substring(1, aLine.Length - 2).Trim().ToLower();
                    if (currentLine.Equals(appname.ToLower()))
                    {
                        // We found the line we're looking for. Go
                        // until we hit another section name or the end of the secitions
                        var ix = i + 1;

                        for (; ix < lastLine; ix++)
                        {
                            aLine = _fileLines[ix].Trim();

                            // We've encountered a new section name.  Time to stop
                            if (aLine.StartsWith("[") && aLine.EndsWith("]"))
                            {
                                break;
                            }
                        }

                        retVal = ix;

                        break;
                    }
                }
            }

            return retVal;
        }

        public virtual void SetValue(string appName, string keyName, bool value)
        {
            SetBool(appName, keyName, value);
        }

        public bool GetBool(string appName, string keyName, bool defaultValue)
        {
            // A default of true yields "True", so the upper-cased comparison accepts it.
            // Unrecognised text such as "yes" falls back to defaultValue.
            var currentValue = GetString(appName, keyName, defaultValue.ToString(CultureInfo.InvariantCulture));
            currentValue = currentValue.ToUpper().Trim();
            if (currentValue == "TRUE" || currentValue == "1")
                return true;
            if (currentValue == "FALSE" || currentValue == "0")
                return false;
            return defaultValue;
        }

        public virtual bool IsTrue(string appName, string keyName, bool defaultValue)
        {
            return GetBool(appName, keyName, defaultValue);
        }

        public bool GetBool(string appName, string keyName)
        {
            return GetBool(appName, keyName, false);
        }

        public string GetIniValue(string appName, string keyName, string defaultValue)
        {
            return GetString(appName, keyName, defaultValue);
        }

        public string GetIniValue(string appName, string keyName)
        {
            // Special value that nobody would ever use in candeleo
            var special = "ThisIsSuperDuperCrazyOhYeah!!!";

            // Simply call the GetString call with an unique string to check for nulls
            var retVal = GetString(appName, keyName, special);

            // If we didn't find anything, return null instead of the unique string
            return (special.Equals(retVal)) ? null : retVal;
        }

        public int GetInt(string appName, string keyName, int defaultValue)
        {
            try
            {
                // An empty stored value throws FormatException and returns defaultValue. A value
                // beyond the Int32 range does the same through OverflowException.
                return Convert.ToInt32(GetString(appName, keyName, defaultValue.ToString()));
            }
            catch (FormatException) {}
            catch (OverflowException) {}

            return defaultValue;
        }

        public void SetValue(string appName, string keyName, int value)
        {
            SetValue(appName, keyName, value.ToString());
        }

        public void SetIniValue(string appName, string keyName, string value)
        {
            SetValue(appName, keyName, value);
        }

        public double GetDouble(string appName, string keyName, double defaultValue)
        {
            try
            {
                // This parses with the current culture, matching the culture-sensitive ToString in
                // SetValue(double). A file written under a culture that uses a different decimal
                // separator can parse differently or fall back.
                return Convert.ToDouble(GetString(appName, keyName, defaultValue.ToString()));
            }
            catch (FormatException) { }
            catch (OverflowException) { }

            return defaultValue;
        }

        public void ReloadIniFile()
        {
            // This only resets state. The file is re-read lazily on the next get or set.
            InitDictionary();
        }

        public void SetValue(string appName, string keyName, double value)
        {
            SetValue(appName, keyName, value.ToString());
        }

        public string GetString(string appName, string keyName, string defaultValue)
        {
            LoadDictionary();

            var key = new TSectionKey(appName, keyName);

            var retVal = _dictionary.ContainsKey(key) ? _dictionary[key] : defaultValue;

            // If we're reading the ini file that contains the location of all color books
            // we don't want it to return String.Empty when reading the last string entry
            // (containing the complete colorbook path)
            if (defaultValue == null && retVal == string.Empty)
                return null;

            return retVal;
        }

        public string INIFileName
        {
            get { return _iniFileName; }
        }
    }
}
