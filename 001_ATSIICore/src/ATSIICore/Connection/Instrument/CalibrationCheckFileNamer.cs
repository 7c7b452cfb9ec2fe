using System;
using System.IO;
using AlraLio.XDSIII;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// Builds output paths for calibration check results and creates the folders they go in.
    /// </summary>
    public class CalibrationCheckFileNamer
    {
        private readonly string _outputDirectory;
        private readonly string _ccvDirectory;

        public CalibrationCheckFileNamer( string outputDirectory, string ccvDirectory )
        {
            _outputDirectory = outputDirectory;
            _ccvDirectory = ccvDirectory;
        }


        public string GetHTMLOuputPath( DateTime time )
        {
            return GetHTMLOuputPath( _outputDirectory, time );
        }

        public string GetCCVOutputPath()
        {
            return GetCCVOutputPath( _ccvDirectory );
        }

        // MeasuredColorCheckReference.CCV
        public static string GetCCVOutputPath( string ccvOutputDirectory )
        {
            // This will throw exception if directory doesn't exist.
            DirectoryInfo info = Directory.CreateDirectory( ccvOutputDirectory );

            // The CCV file name is fixed, so each run overwrites the previous file.
            string outPath = Path.Combine(info.FullName, CalibrationCheckConstants.INSTRUMENT_CCV_NAME);

            return outPath;
        }

        // MeasureColorReference_2006-01-10T15-53-58.htm
        public static string GetHTMLOuputPath(string outputDirectory,  DateTime time )
        {
            // This will throw exception if directory doesn't exist.
            DirectoryInfo dirInfo = Directory.CreateDirectory( outputDirectory );

            // Convert DateTime(0:0:0.0000000 +0) to the XDSIII time.
            var xdsIIICal = new XdsIII1.DateTime( time );

            // flatten the time
            string xdsIIITimeString = xdsIIICal.ToString().Replace( ":", "-" );

            // The time makes each HTML file name unique to the second it was made.
            string fileName = String.Format( CalibrationCheckConstants.MEASURE_COLOR_REFERENCE+"_{0}.{1}", xdsIIITimeString,
                                        CalibrationCheckConstants.INSTRUMENT_HTM_EXT );

            string outputPath = Path.Combine( dirInfo.FullName, fileName );
            

            // XDS uses T in the outputs to separate the date information from the time information.
            // Example: 2006-01-10T15-53-58(ISO8601) from 2006-01-10 15:53:58(XDS).
            // Why XDSIII thinks integral months should be saved as 00, no idea.

            return outputPath;
        }
    }
}
