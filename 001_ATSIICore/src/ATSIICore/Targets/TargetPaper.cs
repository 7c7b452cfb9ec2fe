using System;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The paper target: it owns the paper colour and the tolerances for each of its attributes.
    /// </summary>
    [Serializable]
    public class TargetPaper : Target
    {
        private TargetColor m_paperColor;
        private EAttributeType m_deltaEAttType;

        /// <summary>
        /// Default constructor to support serialization.
        /// </summary>
        protected TargetPaper() {}

        /// <summary>
        /// Rejects a null colour and any patch type other than PAPER. The delta E attribute type is
        /// chosen from the calculation setting.
        /// </summary>
        internal TargetPaper(TargetColor paperTargetColor, EDeltaECalculation eDeltaECalculation)
        {
            if ( paperTargetColor == null )
                throw new ArgumentNullException("paperTargetColor");

            if (paperTargetColor.ColorType != ColorBar.EPatchType.PAPER)
                throw new InvalidColorTypeException(string.Format("TargetPaper cannot be constructed with color type [{0}].",
                                                         paperTargetColor.ColorType));

            m_paperColor = paperTargetColor;
            m_deltaEAttType = AttributeTracker.GetAttributeTypeForDeltaECalculation(eDeltaECalculation);

            PaperDensityTarTol = new TarTolData();
            PaperBrightnessTarTol = new TarTolData();

            /*
             * This Color's delta E type is determined from user settings.
             * The other delta E's are given the same values; therefore they are updated to
             * be the same as well whenever this type of DeltaE's TarTol value changes.
             */
            PaperDeltaETarTol = new TarTolData();

            /* LAB don't change */
            PaperLTarTol = new TarTolData();
            PaperATarTol = new TarTolData();
            PaperBTarTol = new TarTolData();
        }

        public override ETargetType TargetType
        {
            get { return ETargetType.PAPER; }
        }

        public override TargetColor TargetColor
        {
            get { return m_paperColor; }
        }

        /// <summary>
        /// Gets or sets the L target tol.
        /// </summary>
        /// <value>The L target tol.</value>
        public TarTolData PaperLTarTol
        {
            get { return this[m_paperColor, EAttributeType.ATTRIBUTE_L]; }
            set { this[m_paperColor, EAttributeType.ATTRIBUTE_L] = value; }
        }

        /// <summary>
        /// Gets or sets the A target tol.
        /// </summary>
        /// <value>The A target tol.</value>
        public TarTolData PaperATarTol
        {
            get { return this[m_paperColor, EAttributeType.ATTRIBUTE_A]; }
            set { this[m_paperColor, EAttributeType.ATTRIBUTE_A] = value; }
        }

        /// <summary>
        /// Gets or sets the B target tol.
        /// </summary>
        /// <value>The B target tol.</value>
        public TarTolData PaperBTarTol
        {
            get { return this[m_paperColor, EAttributeType.ATTRIBUTE_B]; }
            set { this[m_paperColor, EAttributeType.ATTRIBUTE_B] = value; }
        }

        /// <summary>
        /// Gets or sets the delta E target tol.
        /// </summary>
        /// <value>The delta E target tol.</value>
        public TarTolData PaperDeltaETarTol
        {
            // Reads only the configured delta E type; the setter keeps all types the same.
            get { return this[m_paperColor, m_deltaEAttType]; }
            // Stores the same instance under every delta E type, so editing one of them changes
            // all of them.
            set
            {
                this[m_paperColor, m_deltaEAttType] = value;
                this[m_paperColor, EAttributeType.ATTRIBUTE_DELTAE_CIE2000] = value;
                this[m_paperColor, EAttributeType.ATTRIBUTE_DELTAE_CIE94] = value;
                this[m_paperColor, EAttributeType.ATTRIBUTE_DELTAE_CMC] = value;
                this[m_paperColor, EAttributeType.ATTRIBUTE_DELTAE_LAB] = value;
            }
        }

        /// <summary>
        /// Gets or sets the density target tol.
        /// </summary>
        /// <value>The density target tol.</value>
        public TarTolData PaperDensityTarTol
        {
            get { return this[m_paperColor, EAttributeType.ATTRIBUTE_DENSITY]; }
            set { this[m_paperColor, EAttributeType.ATTRIBUTE_DENSITY] = value; }
        }

        public TarTolData PaperBrightnessTarTol
        {
            get { return this[m_paperColor, EAttributeType.ATTRIBUTE_BRIGHTNESS]; }
            set { this[m_paperColor, EAttributeType.ATTRIBUTE_BRIGHTNESS] = value; }
        }
    }
}
