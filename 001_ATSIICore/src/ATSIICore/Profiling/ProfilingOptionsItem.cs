/*
 * Holds one set of profiling options as raw byte and int codes, the form the database data source
 * writes and reads, and exposes typed enum properties that translate those codes. The defaults are
 * GCR black generation with amount 75, the light curve, black ink max 100, no total ink limit,
 * perceptual intent and table resolution 33. Equality compares the raw codes. Cloning copies
 * through the typed properties, which turns unmapped codes into their fallback values.
 */
using System;

namespace ATSIICore.Profiling
{
    [Serializable()]
    public class ProfilingOptionsItem : System.ICloneable
    {
        /// <summary>
        /// Code 0 means UCR; every other value reads back as GCR.
        /// </summary>
        internal byte m_byteBlackGenType = 1;
        internal int m_nBlackGenAmount = 75;
        internal byte m_byteBlackCurveType = 1;
        internal int m_nBlackInkMax = 100;
        internal int m_nTotalInkMax = -1; //-1 means no total ink limiting specified.
        /// <summary>
        /// Code 2 reads back as mgeRiPerceptual through RenderingIntent.
        /// </summary>
        internal byte m_byteRenderingIntent = 2;
        internal int m_nTableResolution = 33;


        public eBlackGenerationType BlackGenType
        {
            get
            {
                // Any nonzero code, such as 1 or 7, reads as GCR.
                if (m_byteBlackGenType == 0)
                    return eBlackGenerationType.UCR;
                else
                    return eBlackGenerationType.GCR;
            }
            set
            {
                // Enum values other than UCR and GCR leave the stored code unchanged.
                if (value == eBlackGenerationType.UCR)
                {
                    m_byteBlackGenType = 0;
                }
                else if (value == eBlackGenerationType.GCR)
                {
                    m_byteBlackGenType = 1;
                }
            }
        }

        public int BlackGenAmount
        {
            get { return m_nBlackGenAmount; }
            set { m_nBlackGenAmount = value; }
        }

        public ProxyPort.mgBlackGeneration BlackCurveType
        {
            get
            {
                // Unknown codes fall back to mgeBgMedium, the same value code 0 gives; code 9, for
                // example, reads as mgeBgMedium.
                ProxyPort.mgBlackGeneration retValue = ProxyPort.mgBlackGeneration.mgeBgMedium;
                // The codes are not in order of curve strength: 3 is very light, 1 light, 0
                // medium, 2 heavy and 4 UCR, so the numbers cannot be compared as a scale.
                switch (m_byteBlackCurveType)
                {
                    case 0:
                        retValue = ProxyPort.mgBlackGeneration.mgeBgMedium;
                        break;
                    case 1:
                        retValue = ProxyPort.mgBlackGeneration.mgeBgLight;
                        break;
                    case 2:
                        retValue = ProxyPort.mgBlackGeneration.mgeBgHeavy;
                        break;
                    case 3:
                        retValue = ProxyPort.mgBlackGeneration.mgeBgVeryLight;
                        break;
                    case 4:
                        retValue = ProxyPort.mgBlackGeneration.mgeBgUCR;
                        break;
                }
                return retValue;
            }
            set
            {
                ProxyPort.mgBlackGeneration curveType = value;
                // An enum value outside these five cases leaves m_byteBlackCurveType unchanged.
                switch (curveType)
                {
                    case ProxyPort.mgBlackGeneration.mgeBgMedium:
                        m_byteBlackCurveType = 0;
                        break;
                    case ProxyPort.mgBlackGeneration.mgeBgLight:
                        m_byteBlackCurveType = 1;
                        break;
                    case ProxyPort.mgBlackGeneration.mgeBgHeavy:
                        m_byteBlackCurveType = 2;
                        break;
                    case ProxyPort.mgBlackGeneration.mgeBgVeryLight:
                        m_byteBlackCurveType = 3;
                        break;
                    case ProxyPort.mgBlackGeneration.mgeBgUCR:
                        m_byteBlackCurveType = 4;
                        break;
                }
            }
        }

        public int BlackInkMax
        {
            get { return m_nBlackInkMax; }
            set { m_nBlackInkMax = value; }
        }

        public int TotalInkMax
        {
            get { return m_nTotalInkMax; }
            set { m_nTotalInkMax = value; }
        }

        public ProxyPort.mgRenderingIntent RenderingIntent
        {
            get
            {
                // Unknown codes read as mgeRiAbsoluteColorimetric, the same as code 0.
                ProxyPort.mgRenderingIntent retValue = ProxyPort.mgRenderingIntent.mgeRiAbsoluteColorimetric;
                switch (m_byteRenderingIntent)
                {
                    case 0:
                        retValue = ProxyPort.mgRenderingIntent.mgeRiAbsoluteColorimetric;
                        break;
                    case 1:
                        retValue = ProxyPort.mgRenderingIntent.mgeRiSaturation;
                        break;
                    case 2:
                        retValue = ProxyPort.mgRenderingIntent.mgeRiPerceptual;
                        break;
                    case 3:
                        retValue = ProxyPort.mgRenderingIntent.mgeRiRelativeColorimetric;
                        break;
                }
                return retValue;
            }
            set
            {
                ProxyPort.mgRenderingIntent curveType = value;
                // Unlisted values leave m_byteRenderingIntent unchanged.
                switch (curveType)
                {
                    case ProxyPort.mgRenderingIntent.mgeRiAbsoluteColorimetric:
                        m_byteRenderingIntent = 0;
                        break;
                    case ProxyPort.mgRenderingIntent.mgeRiSaturation:
                        m_byteRenderingIntent = 1;
                        break;
                    case ProxyPort.mgRenderingIntent.mgeRiPerceptual:
                        m_byteRenderingIntent = 2;
                        break;
                    case ProxyPort.mgRenderingIntent.mgeRiRelativeColorimetric:
                        m_byteRenderingIntent = 3;
                        break;
                }
            }
        }

        public int TableResolution
        {
            get { return m_nTableResolution; }
            set { m_nTableResolution = value; }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ProfilingOptionsItem))
                return false;
            if (obj == null)
                return false;
            ProfilingOptionsItem item = (ProfilingOptionsItem)obj;
            // All seven raw codes must match, so two items whose codes read back as the same enum
            // value can still be unequal; curve codes 0 and 9 both read as mgeBgMedium.
            if (m_byteBlackGenType != item.m_byteBlackGenType)
                return false;
            if (m_nBlackGenAmount != item.m_nBlackGenAmount)
                return false;
            if (m_byteBlackCurveType != item.m_byteBlackCurveType)
                return false;
            if (m_nBlackInkMax != item.m_nBlackInkMax)
                return false;
            if (m_nTotalInkMax != item.m_nTotalInkMax)
                return false;
            if (m_byteRenderingIntent != item.m_byteRenderingIntent)
                return false;
            if (m_nTableResolution != item.m_nTableResolution)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region ICloneable Members

        public object Clone()
        {
            // Copying through the properties normalizes codes: a black curve code of 9 reads as
            // mgeBgMedium and is stored as 0, and a black generation code of 5 becomes 1, so such
            // a clone is not Equal to its source.
            ProfilingOptionsItem retPoi = new ProfilingOptionsItem();
            retPoi.BlackCurveType = this.BlackCurveType;
            retPoi.BlackGenAmount = this.BlackGenAmount;
            retPoi.BlackGenType = this.BlackGenType;
            retPoi.BlackInkMax = this.BlackInkMax;
            retPoi.RenderingIntent = this.RenderingIntent;
            retPoi.TableResolution = this.TableResolution;
            retPoi.TotalInkMax = this.TotalInkMax;
            return retPoi;
        }

        #endregion
    }
}
