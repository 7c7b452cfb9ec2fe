using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// Provides a default XPathNavigator (formally known as a Node)
    /// </summary>
    public class CalibrationCheckDefaultXPathNavigator
    {
        /// <summary>
        /// Attempts to load the XML for a calibration check report from a file.
        /// </summary>
        /// <param name="isDensity">If true, you get a document based on the density calibration check report.</param>
        /// <returns></returns>
        public virtual XPathNavigator GetDefaultXPathNavigator(bool isDensity)
        {
            // Paths are resolved against the executable folder, not the working directory, so the
            // report templates must ship beside the exe.
            try
            {

                string startupPath = Application.StartupPath;
                string documentPath = isDensity
                                  ? @"CalibrationCheck\" + "CalibrationCheckDensity.xsl"
                                  : @"CalibrationCheck\" + "CalibrationCheck.xsl";

                string absolutePathOfDocument = Path.Combine(startupPath, documentPath);

                // May throw exception when cannot accomplish task.
                return new XPathDocument(absolutePathOfDocument).CreateNavigator();
            }
            catch (Exception exception)
            {
                // Any load failure, such as a missing file or bad XML, is rethrown as
                // ApplicationException with a localized prefix and the inner exception kept.
                throw new ApplicationException(ResourceBundleATSIICore.GetResourceBundle().GetString("Failed to load calibration check report.") + Environment.NewLine + exception.Message, exception);
            }
        }
    }
}
