/*
 * Loads weighting tables from an embedded XML resource into a static list, one table per
 * illuminant and observer pair. Each table is a 3 by 36 array whose rows weight the X, Y and Z
 * sums over 36 spectral samples. Initialize reads the resource, resolves each entry's names
 * through Illuminant.Get and Observer.Get, and fills the rows with FillValues. Get then finds a
 * table by reference equality on those shared instances. Initialize must run before Get, since the
 * list exists only after it, and calling it again replaces the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Colorimetry
{
    public class CMetryFilter
    {
        private static List<CMetryFilter> filters;

        private Illuminant illuminant;
        private Observer observer;
        private double [,] values;

        public static void Initialize()
        {
            filters = new List<CMetryFilter>();
            ResourceWriter resourceWriter = new ResourceWriter();
            XmlDocument doc = new XmlDocument();
            string filterData = resourceWriter.ReadEmbeddedResourceAsString("Colorimetry.CMetryFilters.xml", null);
            doc.LoadXml(filterData);

            XmlElement root = doc.DocumentElement;
            XmlNodeList nodes = root.ChildNodes;
            foreach (XmlNode node in nodes)
            {
                XmlElement filter = (XmlElement)node;
                string illuminantName = filter.GetAttribute("Illuminant");
                string observerName = filter.GetAttribute("Observer");
                Illuminant illuminant = Colorimetry.Illuminant.Get(illuminantName);
                Observer observer = Colorimetry.Observer.Get(observerName);
                // Entries that name an illuminant or observer missing from the registries are
                // skipped without error, so Get later returns null for that pair.
                if (illuminant != null && observer != null)
                {
                    XmlElement xWeightsNode = (XmlElement) filter.GetElementsByTagName("xWeights")[0];
                    XmlElement yWeightsNode = (XmlElement) filter.GetElementsByTagName("yWeights")[0];
                    XmlElement zWeightsNode = (XmlElement) filter.GetElementsByTagName("zWeights")[0];
                    // Rows 0, 1 and 2 receive the x, y and z weights, and only the first element
                    // with each tag name is read.
                    double [,] values = new double[3,36];
                    FillValues(xWeightsNode, 0, values);
                    FillValues(yWeightsNode, 1, values);
                    FillValues(zWeightsNode, 2, values);
                    filters.Add(new CMetryFilter(illuminant, observer, values));

                }
            }

        }

        private static void FillValues(XmlElement weightsNode, int index, double[,] values)
        {
            XmlNodeList valueNodes = weightsNode.GetElementsByTagName("Value");
            // Any count other than 36 aborts the whole load with an exception, leaving the list
            // holding only the entries added so far.
            if (valueNodes.Count != 36)
            {
                throw new ArgumentException("Illegal number of spectral values (CMetryFilter");
            }
            for (int i = 0; i < 36; i++)
            {
                XmlElement valueNode = (XmlElement) valueNodes[i];
                // Invariant culture makes a decimal point parse the same way under any locale.
                double value = Convert.ToDouble(valueNode.InnerText, CultureInfo.InvariantCulture);
                values[index, i] = value;
            }

        }

        public static CMetryFilter Get(Illuminant illuminant, Observer observer)
        {
            foreach (CMetryFilter filter in filters)
            {
                // Reference comparison works because Illuminant and Observer hand out one instance
                // per name, and the first match wins if the resource repeats a pair.
                if (filter.illuminant == illuminant && filter.observer==observer)
                {
                    return filter;
                }
            }
            return null;
        }

        private CMetryFilter(Illuminant illuminant, Observer observer, double [,] values)
        {
            this.illuminant = illuminant;
            this.observer = observer;
            this.values = values;
        }
        public Illuminant Illuminant
        {
            get {
                return illuminant;
            }
        }

        public Observer Observer
        {
            get
            {
                return observer;
            }
        }

        public double[,] Values
        {
            get
            {
                return values;
            }
        }

        /// <summary>
        /// Sum of the y row, recomputed on each access; dividing by it makes a spectrum of all ones
        /// come out with Y exactly 1.
        /// </summary>
        public double N
        {
            get
            {
                double N = 0;
                for (int i = 0; i < 36; i++)
                {
                    N += values[1, i];
                }
                return N;
            }
        }
    }

}
