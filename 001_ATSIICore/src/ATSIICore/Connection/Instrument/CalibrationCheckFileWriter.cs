/*
 * Turns an XmlDocument into calibration-check XML through the injected CalibrationCheckGenerator
 * and writes the result to a file.
 */
using System.IO;
using System.Xml;

namespace ATSIICore.Connection.Instrument
{
    public class CalibrationCheckFileWriter
    {
        private CalibrationCheckGenerator m_calibrationCheckGenerator;

        public CalibrationCheckFileWriter(CalibrationCheckGenerator calibrationCheckGenerator)
        {
            m_calibrationCheckGenerator = calibrationCheckGenerator;
        }

        /// <summary>
        /// Leaves the generator null, so a subclass built with this constructor must override
        /// WriteCalibrationCheckFile.
        /// </summary>
        protected CalibrationCheckFileWriter()
        {
        }

        public virtual void WriteCalibrationCheckFile(XmlDocument doc, string strFileName)
        {
            string xmlResult = m_calibrationCheckGenerator.CreateCalibrationCheck(doc);

            // FileMode.Create replaces any existing file, and disposing the writer also closes the
            // stream.
            using (StreamWriter sw = new StreamWriter(new FileStream(strFileName, FileMode.Create)))
            {
                sw.Write(xmlResult);
            }
        }
    }
}
