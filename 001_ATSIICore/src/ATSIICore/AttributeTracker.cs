using System;
using ATSIICore.Util;

namespace ATSIICore
{
    /// <summary>
    /// Class to hold all the possible attributes that might be shown on the press tool graph and allows thems to be tracked (on/off).
    /// </summary>
    /// <remarks>
    /// All possible options will default to off(false).  Initial settings are taken from the PressToolGraphOptions class.
    /// </remarks>
    [Serializable]
    public class AttributeTracker : IShowableAttributes
    {
        /// <summary>
        /// Sizes of the jagged grid, first indexed by (int)EAttributeType and then by
        /// (int)EPatchType. Adding an enum member whose value reaches either count needs this value
        /// raised to match.
        /// </summary>
        private const int ATTRIBUTE_COUNT = 23;
        private const int PATCH_TYPE_COUNT = 9;

        /// <summary>
        /// Kept only for reads during construction; held by reference, not copied.
        /// </summary>
        private readonly ATSIICore.Util.PressToolGraphOptions m_pressToolGraphOptions;
        /// <summary>
        /// Rebuilt only by InitializeToDefaults; afterwards only SetAttribute writes to it, so a
        /// tracker does not follow later changes to the graph options.
        /// </summary>
        private bool[][] m_AllPossibleAttributes;

        /// <summary>
        /// Basic ctor
        /// </summary>
        public AttributeTracker(ATSIICore.Util.PressToolGraphOptions ptGraphOptions)
        {
            m_pressToolGraphOptions = ptGraphOptions;
            // Defaults must be laid down first so that every combination not listed in
            // UpdateBasedOnPressToolOptions stays false; updating first would index into a null
            // array.
            InitializeToDefaults();
            UpdateBasedOnPressToolOptions();
        }

        /// <summary>
        /// Inits the bool[][] of attributes.
        /// </summary>
        private void InitializeToDefaults()
        {
            m_AllPossibleAttributes = new bool[ATTRIBUTE_COUNT][];
            for (int attributeNdx = 0; attributeNdx < ATTRIBUTE_COUNT; attributeNdx++)
            {
                m_AllPossibleAttributes[attributeNdx] = new bool[PATCH_TYPE_COUNT];
                for (int patchTypeNdx = 0; patchTypeNdx < PATCH_TYPE_COUNT; patchTypeNdx++)
                    m_AllPossibleAttributes[attributeNdx][patchTypeNdx] = false;
            }
        }

        /// <summary>
        /// Loops through all possible attributes (enum's) and updates the status of each thru the press tool graph options class.
        /// </summary>
        private void UpdateBasedOnPressToolOptions()
        {
            // Only the combinations listed here are read from the graph options; any other
            // attribute and patch pair stays off. A pair added to a graph needs a line here too.
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DENSITY, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_HUE_ERROR, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_GRAYNESS, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE2000, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE94, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CMC, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_LAB, ColorBar.EPatchType.SOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_COLOR_AT_EQUIVALENT_DENSITY, ColorBar.EPatchType.SOLID);

            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DENSITY, ColorBar.EPatchType.TINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DOT_GAIN, ColorBar.EPatchType.TINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_PRINT_CONTRAST, ColorBar.EPatchType.TINT);
            // Adding G7 Neutral Tint density for Tint patches for Bug 14532 Gray Tint SC ColorLib
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_G7_NEUTRAL_TINT_DENSITY, ColorBar.EPatchType.TINT);

//Defect #13476 - with paper measurement, set all paper attributes including the deltaE options.
            EAttributeType[] arrPaperTypes = GetAttributeTypesForPaper();
            // Every deltaE type is set for paper here, not just the chosen calculation, so that
            // GetShowableAttributeTypesForPaper finds a stored status for whichever calculation it
            // is later asked about.
            foreach (EAttributeType eaPaperType in arrPaperTypes)
                SetAttributeBasedOnPressToolOptionsFor(eaPaperType, ColorBar.EPatchType.PAPER);

            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DENSITY, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_HUE_ERROR, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_GRAYNESS, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_TRAPPING, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE2000, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE94, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CMC, ColorBar.EPatchType.OVERPRINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_LAB, ColorBar.EPatchType.OVERPRINT);

            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DENSITY, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_HUE_ERROR, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_GRAYNESS, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE2000, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE94, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CMC, ColorBar.EPatchType.GRAYSOLID);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_LAB, ColorBar.EPatchType.GRAYSOLID);

            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DENSITY, ColorBar.EPatchType.GRAYTINT);
            // The value stored here is not read back for this pair, because IsAttributeShow
            // answers gray balance on graytint from density instead.
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_GRAY_BALANCE, ColorBar.EPatchType.GRAYTINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE2000, ColorBar.EPatchType.GRAYTINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CIE94, ColorBar.EPatchType.GRAYTINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_CMC, ColorBar.EPatchType.GRAYTINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_DELTAE_LAB, ColorBar.EPatchType.GRAYTINT);
            SetAttributeBasedOnPressToolOptionsFor(EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY, ColorBar.EPatchType.GRAYTINT);
        }

        private void SetAttributeBasedOnPressToolOptionsFor(EAttributeType EAttrType, ColorBar.EPatchType ePatchType)
        {
            SetAttribute(EAttrType, ePatchType, GetETrackingStatusFromPressToolOptionsFor(EAttrType, ePatchType));
        }

        private bool GetETrackingStatusFromPressToolOptionsFor(EAttributeType eAttrType, ColorBar.EPatchType ePatchType)
        {
            return m_pressToolGraphOptions.ShowGraphFor(eAttrType, ePatchType);
        }

        /// <summary>
        /// Convenience method that will return the show/don't show status for the given attribute,patch combination.
        /// Gray balance on graytint patches shares the status of density on graytint patches.
        /// </summary>
        /// <param name="eAttributeType"></param>
        /// <param name="ePatchType"></param>
        /// <returns>TRUE if the attribute is shown for the patch type, otherwise FALSE</returns>
        public virtual bool IsAttributeShow(EAttributeType eAttributeType, ColorBar.EPatchType ePatchType)
        {
            // The enum values are used directly as indexes, so every EAttributeType value must be
            // below ATTRIBUTE_COUNT and every EPatchType value below PATCH_TYPE_COUNT, or this
            // throws IndexOutOfRangeException.
            bool bAttributeShowStatus = m_AllPossibleAttributes[(int) eAttributeType][(int) ePatchType];
            if (eAttributeType == EAttributeType.ATTRIBUTE_GRAY_BALANCE &&
                ePatchType == ColorBar.EPatchType.GRAYTINT)
                bAttributeShowStatus = m_AllPossibleAttributes[(int)EAttributeType.ATTRIBUTE_DENSITY][(int)ColorBar.EPatchType.GRAYTINT];

            return bAttributeShowStatus;
        }

        /// <summary>
        /// Given a DeltaE type, make a list of attributes that should be viewable to ensure both brightness/deltaE for paper are show.
        /// </summary>
        /// <param name="eDeltaECalculation"></param>
        /// <returns>Attributes for that patch</returns>
        public EAttributeType[] GetShowableAttributeTypesForPaper(EDeltaECalculation eDeltaECalculation)
        {
            // Filtered against the PAPER column only. For example, if density and CMC are on but
            // brightness is off, a CMC request returns density and CMC, in that order.
            EAttributeType[] arrRetValue = GetAttributeTypesForPaper(eDeltaECalculation);
            System.Collections.Generic.List<EAttributeType> lshowableAttributes = new System.Collections.Generic.List<EAttributeType>();
            foreach (EAttributeType eaAttrType in arrRetValue)
                if (IsAttributeShow(eaAttrType, ColorBar.EPatchType.PAPER))
                    lshowableAttributes.Add(eaAttrType);
            // May be empty when nothing for paper is switched on; the result is never null.
            return lshowableAttributes.ToArray();
        }

        /// <summary>
        /// Defect #13476 - No Deltae graph for Paper type in 2GraphView
        /// Return all attribute types for paper, including brightness and every DeltaE type.
        /// </summary>
        /// <returns>Proper EAttributeType's for paper</returns>
        public static EAttributeType[] GetAttributeTypesForPaper()
        {
            // A new array on each call, so callers may change it without affecting later calls.
            return new EAttributeType[]{
                                           EAttributeType.ATTRIBUTE_DENSITY,
                                           EAttributeType.ATTRIBUTE_BRIGHTNESS,
                                           EAttributeType.ATTRIBUTE_DELTAE_CIE2000,
                                           EAttributeType.ATTRIBUTE_DELTAE_CIE94,
                                           EAttributeType.ATTRIBUTE_DELTAE_CMC,
                                           EAttributeType.ATTRIBUTE_DELTAE_LAB
                                       };
        }

        /// <summary>
        /// Defect #13476 - No Deltae graph for Paper type in 2GraphView
        /// Given a DeltaE calculation, return attribute types that include brightness and DeltaE type.
        /// </summary>
        /// <param name="eDeltaECalculation"></param>
        /// <returns>Proper EAttributeType's for paper based on DeltaE calculation</returns>
        public static EAttributeType[] GetAttributeTypesForPaper(EDeltaECalculation eDeltaECalculation)
        {
            // Throws ArgumentException for a calculation that GetAttributeTypeForDeltaECalculation
            // does not map.
            return new EAttributeType[]{
                                           EAttributeType.ATTRIBUTE_DENSITY,
                                           EAttributeType.ATTRIBUTE_BRIGHTNESS,
                                           GetAttributeTypeForDeltaECalculation(eDeltaECalculation)
                                       };
        }

        /// <summary>
        /// Set the attribute's measurement status [we're not tracking this measurement - VS - we are tracking this measurement]  
        /// </summary>
        /// <param name="eAttributeType"></param> Measurment type (Density, brightness, Deltae, etc)
        /// <param name="ePatchType"></param> PatchType that we're getting the status of
        /// <param name="eTrackingStatus"></param> Determines wether to measure the request patch type
        private void SetAttribute(EAttributeType eAttributeType, ColorBar.EPatchType ePatchType, bool eTrackingStatus)
        {
            m_AllPossibleAttributes[(int) eAttributeType][(int) ePatchType] = eTrackingStatus;
        }

        /// <summary>
        /// Convenience function to return the attribute type for any DeltaE calculation type.
        /// </summary>
        /// <param name="eDeltaECalculation"></param>
        /// <returns></returns>
        public static EAttributeType GetAttributeTypeForDeltaECalculation(EDeltaECalculation eDeltaECalculation)
        {
            switch(eDeltaECalculation)
            {
                case EDeltaECalculation.CIE_2000: return EAttributeType.ATTRIBUTE_DELTAE_CIE2000;
                case EDeltaECalculation.CIE_94:   return EAttributeType.ATTRIBUTE_DELTAE_CIE94;
                case EDeltaECalculation.CMC:      return EAttributeType.ATTRIBUTE_DELTAE_CMC;
                case EDeltaECalculation.LABCH:    return EAttributeType.ATTRIBUTE_DELTAE_LAB;
                // Any calculation added to EDeltaECalculation without a matching case comes here,
                // which also makes the paper lookups above throw.
                default: throw new System.ArgumentException(String.Format("DeltaE calculation has no attribute type [{0}]", eDeltaECalculation));
            }
        }

        /// <summary>
        /// Convenience method for determining if an EAttributeType is a DeltaE type
        /// </summary>
        /// <param name="eAttr"></param>
        /// <returns></returns>
        public static bool IsDeltaEAttributeType(EAttributeType eAttr)
        {
            // Must list the same four attributes as the switch above, so that the two stay in
            // step.
            return eAttr == EAttributeType.ATTRIBUTE_DELTAE_CIE2000 ||
                   eAttr == EAttributeType.ATTRIBUTE_DELTAE_CIE94 ||
                   eAttr == EAttributeType.ATTRIBUTE_DELTAE_CMC ||
                   eAttr == EAttributeType.ATTRIBUTE_DELTAE_LAB;
        }

        /// <summary>
        /// Bug #13254  Show all deltaE graphs for all tint patches after TRC measurements complete 
        /// Treat this class as value object instead of DTO to see equality among attributes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            AttributeTracker attributeTracker = obj as AttributeTracker;
            // Null input and objects of other types are never equal. Subclasses are accepted
            // through the cast, so the comparison covers only the grid.
            if (attributeTracker == null)
                return false;
            // Equality compares only the on/off grid, not the graph options each tracker was built
            // from, so two trackers built from different option objects are equal when every
            // attribute and patch cell matches.
            return AlraLio.Utility.Compare.ArrayTwoDimension(m_AllPossibleAttributes, attributeTracker.m_AllPossibleAttributes);
        }
    }
}
