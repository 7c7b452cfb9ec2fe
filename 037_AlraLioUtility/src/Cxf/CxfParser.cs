/*
 * Reads an XML color document and hands back its samples one SampleSet at a time. Load parses a
 * file or stream, keeps the SampleSet children of the root and resets the cursor. NextSampleSet
 * then walks those sets in order and turns each Sample into a CxfSample with a 31-point spectrum
 * and a calibration type chosen through the injected prompt. Load must run before NextSampleSet,
 * and samples the prompt answers with UNKNOWN are dropped.
 */
namespace AlraLio.Utility.Cxf
{
    public class CxfParser
    {
        private const int NumWaveLengths = 31;
        private const AlraLio.ColorEnumerations.EIllumObs DefaultIllumObs = AlraLio.ColorEnumerations.EIllumObs.D50_2;

        private readonly IPromptForUnknownCalStandard _promptForUnknownCalStandard;
        private System.Xml.XmlNodeList m_nodeList;
        private int m_currentIndex;
        /// <summary>
        /// A fixed culture makes decimal values parse with '.' whatever the machine's locale
        /// settings are.
        /// </summary>
        private static readonly System.Globalization.CultureInfo ParseCulture = new System.Globalization.CultureInfo("en-US");

        protected CxfParser()
        {

        }
        public CxfParser(IPromptForUnknownCalStandard unknownCalStandardPrompt)
        {
            _promptForUnknownCalStandard = unknownCalStandardPrompt;
        }
        public virtual void Load(string fileName)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                Load(fs);
            }
        }

        public virtual void Load(System.IO.Stream stream)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the document are not
            // fetched while loading.
            doc.XmlResolver = null;
            doc.Load(stream);
            System.Xml.XmlElement root = doc.DocumentElement;
            m_nodeList = root.SelectNodes("SampleSet");
            m_currentIndex = 0;
        }

        public virtual CxfSample[] NextSampleSet()
        {
            // The prompt is re-initialized on every call, including the last one, which returns
            // null once all sets have been read.
            _promptForUnknownCalStandard.Initialize();
            System.Xml.XmlNode sampleSetNode = m_nodeList.Item(m_currentIndex);
            if (sampleSetNode == null)
            {
                return null;
            }

            m_currentIndex++;

            System.Xml.XmlNodeList sampleNodes = sampleSetNode.SelectNodes("Sample");
            System.Collections.Generic.List<CxfSample> csList = new System.Collections.Generic.List<CxfSample>();
            if (sampleNodes != null)
            {
                for (int i = 0; i < sampleNodes.Count; i++)
                {
                    CxfSample cs = ParseCxfSample(sampleNodes[i]);
                    if (cs != null)
                    {
                        csList.Add(cs);
                    }
                }
            }
            return csList.ToArray();
        }

        private CxfSample ParseCxfSample(System.Xml.XmlNode sampleNode)
        {
            string sampleName = sampleNode.SelectSingleNode("Name").InnerText;
            double[] spectra = new double[NumWaveLengths];


            foreach (System.Xml.XmlNode valueNode in sampleNode.SelectNodes("SampleAttribute/Spectrum/Value"))
            {
                string name = valueNode.Attributes.GetNamedItem("Name").Value;

                int intName = int.Parse(name);

                // Value names map to 10-unit steps from 400: "400" gives index 0, "550" gives 15
                // and "700" gives 30. Anything outside 0..30 is skipped, and its slot stays 0.
                int index = (intName / 10) - 40;
                if (index >= 0 && index < NumWaveLengths)
                {
                    // The stored value is the parsed number times 100, so 0.25 becomes 25.
                    spectra[index] = double.Parse(valueNode.InnerText, ParseCulture) * 100;
                }

            }

            AlraLio.ColorEnumerations.ECalSpaceType ecsTypeKnown = _promptForUnknownCalStandard.PromptForColor(sampleName);
            if (ecsTypeKnown == AlraLio.ColorEnumerations.ECalSpaceType.UNKNOWN)
            {
                return null;
            }

            return new CxfSample(sampleName, spectra, ecsTypeKnown, DefaultIllumObs);

        }
    }
}
