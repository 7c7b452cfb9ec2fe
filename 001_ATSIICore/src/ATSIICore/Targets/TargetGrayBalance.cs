/*
 * A gray-balance target tied to one gray-tint TargetColor, in which every tolerance property reads
 * and writes the base class indexer keyed by that color and one attribute type. The constructor
 * rejects a null color or any color that is not GRAYTINT, maps the delta E calculation to an
 * attribute type, and then assigns a new TarTolData through each of the ten tolerance property
 * setters. Delta E is handled unevenly: reads use the attribute type chosen at construction, while
 * writes store the value under four delta E attribute types.
 */
using System;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    /// <summary>
    /// A Target that represents a grayscale target.
    /// Grayscale targets contain TargetColor selections that 
    /// specify measured, reference and delta E selections as well 
    /// as include a list of statistical analysis targets for Delta E. 
    /// </summary>
    [Serializable]
    public class TargetGrayBalance:Target
    {
        /// <summary>
        /// The single color key passed to every indexer call in this class.
        /// </summary>
        private TargetColor         m_graybalanceColor;
        
        // We must have a Delta E att type, keep track of what was passed in for the main delta E.
        private readonly EAttributeType m_deltaEAttType;

        #region CTORs and Serialization
        /// <summary>
        /// for serialization
        /// </summary>
        protected TargetGrayBalance()
        {
        }
        /// <summary>
        /// not externally constructible
        /// </summary>
        internal TargetGrayBalance( TargetColor          graybalanceTargetColor,
                                    EDeltaECalculation eDeltaECalculation)
        {
            if ( graybalanceTargetColor == null )
                throw new ArgumentNullException("graybalanceTargetColor");
            if ( graybalanceTargetColor.ColorType != ColorBar.EPatchType.GRAYTINT )
                throw new InvalidColorTypeException(string.Format("TargetGrayBalance cannot be constructed with color type [{0}].",
                                                                  graybalanceTargetColor.ColorType) );

            // This decides which delta E attribute GrayBalanceDeltaETarTol reads back. The setter
            // of that property does not use it.
            m_deltaEAttType  = AttributeTracker.GetAttributeTypeForDeltaECalculation( eDeltaECalculation );
            // This must be assigned before the assignments below, because each property setter
            // keys the indexer by this field.
            m_graybalanceColor = graybalanceTargetColor;

            GrayBalanceGrayBalanceTarTol          = new TarTolData();
            // This one setter call passes the same TarTolData instance to all four delta E
            // attribute slots.
            GrayBalanceDeltaETarTol               = new TarTolData();
            GrayBalanceDensity1TarTol             = new TarTolData();
            GrayBalanceDensity2TarTol             = new TarTolData();
            GrayBalanceDensity3TarTol             = new TarTolData();
            GrayBalanceLTarTol                    = new TarTolData();
            GrayBalanceATarTol                    = new TarTolData();
            GrayBalanceBTarTol                    = new TarTolData();
            GrayBalanceNeutralDensityTarTol       = new TarTolData();
            GrayBalanceDeltaEabTarTol             = new TarTolData();
        }

        #endregion CTORs and Serialization
        #region Properties


        /// <summary>
        /// The type is fixed to GRAY_BALANCE, whatever color was supplied.
        /// </summary>
        public override ETargetType TargetType
        {
            get { return ETargetType.GRAY_BALANCE; }
        }

        public override TargetColor TargetColor
        {
            get { return m_graybalanceColor; }
        }

        
        #region Target Tolerance Properties

        public TarTolData GrayBalanceGrayBalanceTarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE] = value;
            }
        }


        public TarTolData GrayBalanceLTarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_L];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_L] = value;
            }
        }

        public TarTolData GrayBalanceATarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_A];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_A] = value;
            }
        }
    
        public TarTolData GrayBalanceBTarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_B];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_B] = value;
            }
        }

        /// <summary>
        /// The getter reads only the type mapped at construction, while the setter writes the value
        /// under CIE2000, CIE94, CMC and LAB and never looks at m_deltaEAttType.
        /// </summary>
        public TarTolData GrayBalanceDeltaETarTol
        {
            get
            {
                return this[m_graybalanceColor, m_deltaEAttType];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_DELTAE_CIE2000] = value;
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_DELTAE_CIE94] = value;
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_DELTAE_CMC] = value;
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_DELTAE_LAB] = value;
            }
        }

        /// <summary>
        /// The three density properties each map to their own numbered gray balance density
        /// attribute.
        /// </summary>
        public TarTolData GrayBalanceDensity1TarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1 ];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1 ] = value;
            }
        }

        public TarTolData GrayBalanceDensity2TarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2] = value;
            }
        }

        public TarTolData GrayBalanceDensity3TarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3] = value;
            }
        }

        /// <summary>
        /// This uses the G7 neutral density attribute, which is separate from the three numbered
        /// gray balance densities.
        /// </summary>
        public TarTolData GrayBalanceNeutralDensityTarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY] = value;
            }
        }

        /// <summary>
        /// This is keyed by the G7 delta E ab attribute, which is not one of the four types that
        /// the GrayBalanceDeltaETarTol setter writes, so that setter leaves it unchanged.
        /// </summary>
        public TarTolData GrayBalanceDeltaEabTarTol
        {
            get
            {
                return this[m_graybalanceColor, EAttributeType.ATTRIBUTE_G7_DELTAE_AB];
            }
            set
            {
                this[m_graybalanceColor, EAttributeType.ATTRIBUTE_G7_DELTAE_AB] = value;
            }
        }

        #endregion Target Tolerance Properties
        #endregion

    }
}
