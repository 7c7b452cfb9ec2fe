using System;
using System.Collections.Generic;

namespace WelroLio.Core.ColorObjects
{
    /// <summary>
    /// One ink of a colour's recipe.
    /// </summary>
    [Serializable]
    public class InkFormulation
    {
        public InkFormulation(string inkName, double percentage)
        {
            InkName = inkName;
            Percentage = percentage;
        }

        public string InkName { get; set; }
        public double Percentage { get; set; }
    }

    /// <summary>
    /// The spectral data a colour was made from (an image or a measuring device).
    /// </summary>
    [Serializable]
    public class SourceDataContainer
    {
        public SourceDataContainer(string dataOriginName, SourceDataOriginTypes dataOriginType, IColorValueSpectral spectral)
        {
            DataOriginName = dataOriginName;
            DataOriginType = dataOriginType;
            Spectral = spectral;
        }

        public string DataOriginName { get; private set; }
        public SourceDataOriginTypes DataOriginType { get; private set; }
        public IColorValueSpectral Spectral { get; private set; }
    }

    /// <summary>
    /// A named colour of a palette, with its values, tints, inks and attributes.
    /// </summary>
    public interface IColor : INamedIdentifiedItem
    {
        string Description { get; set; }
        string CompanyName { get; set; }
        /// <summary>The company name (if any) followed by the name.</summary>
        string NameWithCompany { get; }
        int VersionNumber { get; set; }
        string OriginalPaletteObjectId { get; set; }
        string MasterStandardName { get; set; }
        int PageNumber { get; set; }
        int PageOffset { get; set; }
        string PageDescription { get; set; }
        double TintPercentage { get; set; }
        bool HasTintPercentage { get; }
        string TintName { get; set; }
        /// <summary>Whether this colour is a tint (below 100 %).</summary>
        bool IsTint { get; }
        IList<IColor> Tints { get; }
        bool HasTints { get; }
        void UnloadTints();
        IColorValueDictionary ColorValues { get; }
        bool HasColorValues { get; }
        IColor BridgeColor { get; set; }
        string BridgeInfoKey { get; set; }
        bool HasBridgeInfoKey { get; }
        /// <summary>The colour's bridge infos, by bridge info key.</summary>
        IDictionary<string, BridgeInfo> BridgeInfos { get; }
        /// <summary>How the colour shows on the display it was last checked against.</summary>
        DisplayColorValues DisplayColorValues { get; set; }
        IList<InkFormulation> InkFormulations { get; }
        bool HasInkFormulations { get; }
        SourceDataContainer SourceData { get; set; }
        bool HasSourceData { get; }
        IAttributeDictionary Attributes { get; }
        bool HasAttributes { get; }
        /// <summary>Stores an attribute of the source file under the "SourceFileCustomAttributes" dictionary.</summary>
        void SetSourceFileCustomAttribute(string key, object value);
    }

    [Serializable]
    public class Color : IColor
    {
        public const string SourceFileCustomAttributesKey = "SourceFileCustomAttributes";
        public const double FullTintPercentage = 100.0;

        private readonly List<IColor> _tints = new List<IColor>();
        private readonly ColorValueDictionary _colorValues = new ColorValueDictionary();
        private readonly List<InkFormulation> _inkFormulations = new List<InkFormulation>();
        private readonly Dictionary<string, BridgeInfo> _bridgeInfos = new Dictionary<string, BridgeInfo>();
        private readonly AttributeDictionary _attributes = new AttributeDictionary();

        private IColor _bridgeColor;
        private double _tintPercentage = FullTintPercentage;
        private bool _hasTintPercentage;

        public string Name { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }

        public string NameWithCompany
        {
            get { return string.IsNullOrEmpty(CompanyName) ? Name : CompanyName + " " + Name; }
        }

        public string ObjectId { get; set; }
        public int VersionNumber { get; set; }
        public string OriginalPaletteObjectId { get; set; }
        public string MasterStandardName { get; set; }
        public int PageNumber { get; set; }
        public int PageOffset { get; set; }
        public string PageDescription { get; set; }
        /// <summary>The tint in percent; a solid colour is 100.</summary>
        public double TintPercentage
        {
            get { return _tintPercentage; }
            set
            {
                _tintPercentage = value;
                _hasTintPercentage = true;
            }
        }

        /// <summary>Whether a tint percentage was set.</summary>
        public bool HasTintPercentage
        {
            get { return _hasTintPercentage; }
        }

        public string TintName { get; set; }

        public bool IsTint
        {
            get { return TintPercentage < FullTintPercentage; }
        }

        public IList<IColor> Tints { get { return _tints; } }
        public bool HasTints { get { return _tints.Count > 0; } }

        public void UnloadTints()
        {
            _tints.Clear();
        }

        public IColorValueDictionary ColorValues { get { return _colorValues; } }
        public bool HasColorValues { get { return _colorValues.Count > 0; } }
        /// <summary>The bridge colour of the bridge info of BridgeInfoKey where there is one, else the one set.</summary>
        public IColor BridgeColor
        {
            get
            {
                BridgeInfo bridgeInfo;
                return HasBridgeInfoKey && _bridgeInfos.TryGetValue(BridgeInfoKey, out bridgeInfo) ? bridgeInfo.BridgeColor : _bridgeColor;
            }
            set { _bridgeColor = value; }
        }

        public string BridgeInfoKey { get; set; }
        public bool HasBridgeInfoKey { get { return !string.IsNullOrEmpty(BridgeInfoKey); } }
        public IDictionary<string, BridgeInfo> BridgeInfos { get { return _bridgeInfos; } }
        public DisplayColorValues DisplayColorValues { get; set; }
        public IList<InkFormulation> InkFormulations { get { return _inkFormulations; } }
        public bool HasInkFormulations { get { return _inkFormulations.Count > 0; } }
        public SourceDataContainer SourceData { get; set; }
        public bool HasSourceData { get { return SourceData != null; } }
        public IAttributeDictionary Attributes { get { return _attributes; } }
        public bool HasAttributes { get { return _attributes.Count > 0; } }

        public void SetSourceFileCustomAttribute(string key, object value)
        {
            IAttributeDictionary customAttributes = _attributes.ContainsKey(SourceFileCustomAttributesKey)
                                                    ? _attributes.GetAttributesOrDefault(SourceFileCustomAttributesKey)
                                                    : _attributes.AddAndGet(SourceFileCustomAttributesKey, new AttributeDictionary());
            customAttributes[key] = value;
        }

        public override string ToString()
        {
            return NameWithCompany;
        }
    }
}
