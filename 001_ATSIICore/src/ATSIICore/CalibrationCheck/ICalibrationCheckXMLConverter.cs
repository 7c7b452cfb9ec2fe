using System.Xml;

using AlraLio.UI.XMLToEditorControls;
using AlraLio.XDoc.Xml.Writer;

namespace ATSIICore.CalibrationCheck
{
	/// <summary>
	/// Turns calibration check XML from the instrument into report XML.
	/// </summary>
	public interface ICalibrationCheckXMLConverter
	{
		XmlDocument ConvertCalibrationCheckXmlFromInstrumentToReportXml(XmlDocument xmlFromInstrument);
	}
}
