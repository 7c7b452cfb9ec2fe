/*
 * Reads a calibration tile file into TCapricornCalibrationTileValues by finding tagged sections
 * with plain string search rather than an XML parser. The whole file is lowercased first. The
 * serial number falls back to 0 when its close tag is missing or comes before the open tag's end.
 * A missing or misordered white data section raises XRCFileParserException. Each white section
 * must hold exactly NUM_CALIBRATION_TILE_VALUES numbers, one per line.
 */
using System.Globalization;
using System.IO;

namespace AlraLio.Utility.Capricorn
{
    public class XRCFileParser : IXRCFileParser
    {
        /// <summary>
        /// This is the exact count each white section must contain; ParseRefls throws otherwise.
        /// </summary>
        public const int NUM_CALIBRATION_TILE_VALUES = 33;

        private const string SERIAL_NUMBER_OPEN_TAG = "<serial_number>";
        private const string SERIAL_NUMBER_CLOSE_TAG = "</serial_number>";
        private const string WHITE_NP_OPEN_TAG = "<white_np_data>";
        private const string WHITE_NP_CLOSE_TAG = "</white_np_data>";
        private const string WHITE_POL_OPEN_TAG = "<white_pol_data>";
        private const string WHITE_POL_CLOSE_TAG = "</white_pol_data>";

        /// <summary>
        /// A fixed en-US culture makes '.' the decimal separator whatever the thread's culture is.
        /// </summary>
        private static readonly CultureInfo PARSE_CULTURE = new CultureInfo("en-US");

        public TCapricornCalibrationTileValues ParseCapricornCalTileFile(string filePath)
        {
            TCapricornCalibrationTileValues calTileValues = new TCapricornCalibrationTileValues();

            string fileContents;
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (StreamReader reader = new StreamReader(fileStream))
            {
                // Lowercasing lets the lowercase tag constants match tags written in any case.
                fileContents = reader.ReadToEnd().ToLowerInvariant();
            }

            // Start is the index just past the open tag, and end is the index of the close tag.
            // Example: "<serial_number>123</serial_number>" gives start 15 and end 18, so the text
            // is "123".
            int serialStart = fileContents.IndexOf(SERIAL_NUMBER_OPEN_TAG) + SERIAL_NUMBER_OPEN_TAG.Length;
            int serialEnd = fileContents.IndexOf(SERIAL_NUMBER_CLOSE_TAG);
            if (serialStart < 0 || serialEnd < 0 || serialEnd < serialStart)
            {
                calTileValues.CalPlaqueSerialNumber = 0;
            }
            else
            {
                string serialText = fileContents.Substring(serialStart, serialEnd - serialStart);
                // Throws FormatException if the text between the tags is not an integer.
                calTileValues.CalPlaqueSerialNumber = int.Parse(serialText, PARSE_CULTURE);
            }

            int nonPolarizedStart = fileContents.IndexOf(WHITE_NP_OPEN_TAG) + WHITE_NP_OPEN_TAG.Length;
            int nonPolarizedEnd = fileContents.IndexOf(WHITE_NP_CLOSE_TAG);
            int polarizedStart = fileContents.IndexOf(WHITE_POL_OPEN_TAG) + WHITE_POL_OPEN_TAG.Length;
            int polarizedEnd = fileContents.IndexOf(WHITE_POL_CLOSE_TAG);

            if (nonPolarizedStart < 0 || nonPolarizedEnd < 0 || nonPolarizedEnd < nonPolarizedStart)
            {
                throw new XRCFileParserException("File is missing white non polarized data section.");
            }
            if (polarizedStart < 0 || polarizedEnd < 0 || polarizedEnd < polarizedStart)
            {
                throw new XRCFileParserException("File is missing white polarized data section.");
            }

            calTileValues.WhiteNonPolarizedRefls = ParseRefls(fileContents, nonPolarizedStart, nonPolarizedEnd);
            calTileValues.WhitePolarizedRefls = ParseRefls(fileContents, polarizedStart, polarizedEnd);

            return calTileValues;
        }

        private static double[] ParseRefls(string xrcFileContents, int startIndex, int endIndex)
        {
            // Trim drops the newlines right after the open tag and before the close tag, so the
            // split does not produce empty first or last entries. A blank line inside a section
            // would still fail double.Parse.
            string section = xrcFileContents.Substring(startIndex, endIndex - startIndex);
            string[] lines = section.Trim().Split('\n');

            double[] refls = new double[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                // A trailing '\r' from CRLF line ends is accepted, because double.Parse's default
                // style allows trailing white space.
                refls[i] = double.Parse(lines[i], PARSE_CULTURE);
            }

            // The count is checked only after parsing, so a malformed number shows up as a
            // FormatException before any count error.
            if (refls.Length != NUM_CALIBRATION_TILE_VALUES)
            {
                throw new XRCFileParserException("Invalid number of reflectance values data section.");
            }
            return refls;
        }
    }
}
