/*
 * A WinForms panel of label and toggle-button pairs lets the user pick which measurement
 * attributes a report includes. InitForm takes the caller's attribute-to-bool dictionary as the
 * panel's shared state and sets each pair's enabled and selected state from it. Each button click
 * writes that button's state back into the same dictionary and then raises the toggled event.
 * SetDensityOnly hides or shows the delta E and brightness pairs. Call InitForm before the user
 * can click; otherwise clicks write into the empty dictionary the field starts with.
 */
namespace ATSIICore.Report.UI
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

    using AlraLio.UI;
    using AlraLio.UI.Scalable;
    using AlraLio.UI.Scalable.Control;

	/// <summary>
	/// Panel that allows a user to select measurement attributes to include on a report
	/// </summary>
	public class PnlAttributes : ScalablePanel, IDensityOnlyAttributes
    {
        #region events

        public delegate void CheckBoxSelectionToggledDelegate();
        /// <summary>
        /// Raised after a click has already updated the map, so listeners can read
        /// AttributeTypesToSelectionMap and see the new state.
        /// </summary>
        public event CheckBoxSelectionToggledDelegate eCheckBoxSelectionToggledDelegate;

        void OnCheckBoxSelectionToggledDelegate()
        {
            // Copying the event into a local before the null check means a handler removed between
            // the check and the call cannot cause a null invocation.
            CheckBoxSelectionToggledDelegate checkBoxSelectionToggledDelegate = eCheckBoxSelectionToggledDelegate;
            if (checkBoxSelectionToggledDelegate != null)
            {
                checkBoxSelectionToggledDelegate();
            }
        }

        #endregion

        #region Controls

        /// <summary>
        /// Each BtnCheckBox has a matching ScalableLabel. The single delta E pair stands for four
        /// attribute types.
        /// </summary>
        private BtnCheckBox m_cbxDensity;
        private BtnCheckBox m_cbxDeltaE;
        private ScalableLabel m_lblDeltaE;
        private ScalableLabel m_lblPrintContrast;
        private BtnCheckBox m_cbxPrintContrast;
        private ScalableLabel m_lblGrayness;
        private BtnCheckBox m_cbxGrayness;
        private ScalableLabel m_lblGrayBalance;
        private BtnCheckBox m_cbxGrayBalance;
        private ScalableLabel m_lblDotGain;
        private BtnCheckBox m_cbxDotGain;
        private ScalableLabel m_lblHueError;
        private BtnCheckBox m_cbxHueError;
        private BtnCheckBox m_cbxBrightness;
        private ScalableLabel m_lblBrightness;
        private ScalableLabel m_lblTrap;
        private BtnCheckBox m_cbxTrap;
        private ScalableLabel m_lblDensity;

        #endregion

        #region m_AttributeTypesToSelectedMap

        /// <value>EAttributeType Map used to keep track of selected attributes.</value>
        Dictionary<EAttributeType, bool> m_AttributeTypesToSelectedMap = new Dictionary<EAttributeType, bool>();

        /// <summary>Attribute Types to Selection Map</summary>
        /// <value>String Map used to keep track of selected attributes.</value>
        public virtual Dictionary<EAttributeType, bool> AttributeTypesToSelectionMap
        {
            // Returns the live dictionary, not a copy. After InitForm this is the caller's own
            // object, so later clicks show up there too.
            get
            {
                return m_AttributeTypesToSelectedMap;
            }
        }

        #endregion


        #region Init

        /// Constructor
        public PnlAttributes()
        {
            // Builds every control from the resource file. All buttons start unselected, and each
            // one's Click is wired to CheckBoxSelectionToggled.
            InitializeComponent();
        }

        /// <summary>
        /// Minor helper method to init form
        /// </summary>
        /// <param name="eAttributeTypeToSelectedStateMap">Dictionary of attributes to user selection status</param>
        /// <exception cref="System.ArgumentNullException">
        /// if eAttributeTypeToSelectedStateMap is null.
        /// </exception>
        public void InitForm(Dictionary<EAttributeType, bool> eAttributeTypeToSelectedStateMap)
        {
            if (eAttributeTypeToSelectedStateMap == null)
            {
                throw new System.ArgumentNullException("eAttributeTypeToSelectedStateMap");
            }

            // Keeps the caller's reference rather than copying it, so the panel and the caller
            // share one dictionary from here on.
            m_AttributeTypesToSelectedMap = eAttributeTypeToSelectedStateMap;

            bool bDisplayAttribute = false; 

            // Only types present as keys change any control. A pair whose type is missing keeps
            // its resource-loaded Enabled value and stays unselected. A false value both disables
            // and deselects the pair, so the user cannot turn that attribute on.
            foreach (EAttributeType eAttributeType in eAttributeTypeToSelectedStateMap.Keys)
            {
                bDisplayAttribute = eAttributeTypeToSelectedStateMap[eAttributeType];
                switch (eAttributeType)
                {
                    case EAttributeType.ATTRIBUTE_DENSITY:
                        {
                            m_lblDensity.Enabled        = bDisplayAttribute;
                            m_cbxDensity.Enabled        = bDisplayAttribute;
                            m_cbxDensity.Selected       = bDisplayAttribute;
                            
                            break;
                        }

                    case EAttributeType.ATTRIBUTE_DOT_GAIN:
                        {
                            m_lblDotGain.Enabled   = bDisplayAttribute;
                            m_cbxDotGain.Enabled   = bDisplayAttribute;
                            m_cbxDotGain.Selected  = bDisplayAttribute;

                            break;
                        }

                    case EAttributeType.ATTRIBUTE_GRAY_BALANCE:
                        {
                            m_lblGrayBalance.Enabled   = bDisplayAttribute;
                            m_cbxGrayBalance.Enabled   = bDisplayAttribute;
                            m_cbxGrayBalance.Selected  = bDisplayAttribute;
                            
                            break;
                        }
                    case EAttributeType.ATTRIBUTE_GRAYNESS:
                        {
                            m_lblGrayness.Enabled   = bDisplayAttribute;
                            m_cbxGrayness.Enabled   = bDisplayAttribute;
                            m_cbxGrayness.Selected  = bDisplayAttribute;

                            break;
                        }

                    case EAttributeType.ATTRIBUTE_HUE_ERROR:
                        {
                            m_lblHueError.Enabled   = bDisplayAttribute;
                            m_cbxHueError.Enabled   = bDisplayAttribute;
                            m_cbxHueError.Selected  = bDisplayAttribute;
                            
                            break;
                        }

                    case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
                        {
                            m_lblPrintContrast.Enabled   = bDisplayAttribute;
                            m_cbxPrintContrast.Enabled   = bDisplayAttribute;
                            m_cbxPrintContrast.Selected  = bDisplayAttribute;
                            
                            break;
                        }

                    case EAttributeType.ATTRIBUTE_TRAPPING:
                        {
                            m_lblTrap.Enabled   = bDisplayAttribute;
                            m_cbxTrap.Enabled   = bDisplayAttribute;
                            m_cbxTrap.Selected  = bDisplayAttribute;
                            
                            break;
                        }

                    // All four delta E types drive the same pair, so the last delta E key reached
                    // in enumeration sets it. For example, with LAB true and CMC false, the pair
                    // ends up enabled if LAB comes later and disabled if CMC does.
                    case EAttributeType.ATTRIBUTE_DELTAE_LAB:
                        {
                            m_lblDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Selected  = bDisplayAttribute;
                            
                            break;
                        }
                    case EAttributeType.ATTRIBUTE_DELTAE_CMC:
                        {
                            m_lblDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Selected  = bDisplayAttribute;
                            
                            break;
                        }
                    case EAttributeType.ATTRIBUTE_DELTAE_CIE94:
                        {
                            m_lblDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Selected  = bDisplayAttribute;

                            break;
                        }
                    case EAttributeType.ATTRIBUTE_DELTAE_CIE2000:
                        {
                            m_lblDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Enabled   = bDisplayAttribute;
                            m_cbxDeltaE.Selected  = bDisplayAttribute;

                            break;
                        }
                    case EAttributeType.ATTRIBUTE_BRIGHTNESS:
                        {
                            m_lblBrightness.Enabled     = bDisplayAttribute;
                            m_cbxBrightness.Enabled     = bDisplayAttribute;
                            m_cbxBrightness.Selected    = bDisplayAttribute;
                            
                            break;
                        }

                    // Keys not handled above leave every control unchanged.
                    default:
                        {
                            // do nothing
                            break;
                        }
                }
            }
        }
        #endregion 


        #region Component Designer generated code

        /// <summary>
        /// Layout, text, fonts, visibility and the initial Enabled state all come from the resource
        /// file, keyed by control name. Only the nine buttons get a Click handler; the labels have
        /// none.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlAttributes));
            this.m_cbxDensity = new BtnCheckBox();
            this.m_lblDensity = new ScalableLabel();
            this.m_lblPrintContrast = new ScalableLabel();
            this.m_cbxDeltaE = new BtnCheckBox();
            this.m_lblGrayness = new ScalableLabel();
            this.m_cbxPrintContrast = new BtnCheckBox();
            this.m_lblDeltaE = new ScalableLabel();
            this.m_cbxGrayness = new BtnCheckBox();
            this.m_lblGrayBalance = new ScalableLabel();
            this.m_cbxGrayBalance = new BtnCheckBox();
            this.m_lblTrap = new ScalableLabel();
            this.m_cbxTrap = new BtnCheckBox();
            this.m_lblHueError = new ScalableLabel();
            this.m_cbxBrightness = new BtnCheckBox();
            this.m_lblBrightness = new ScalableLabel();
            this.m_cbxHueError = new BtnCheckBox();
            this.m_lblDotGain = new ScalableLabel();
            this.m_cbxDotGain = new BtnCheckBox();
            this.SuspendLayout();
            // 
            // m_cbxDensity
            // 
            this.m_cbxDensity.AccessibleDescription = resources.GetString("m_cbxDensity.AccessibleDescription");
            this.m_cbxDensity.AccessibleName = resources.GetString("m_cbxDensity.AccessibleName");
            this.m_cbxDensity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxDensity.Anchor")));
            this.m_cbxDensity.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxDensity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxDensity.BackgroundImage")));
            this.m_cbxDensity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxDensity.Dock")));
            this.m_cbxDensity.Enabled = ((bool)(resources.GetObject("m_cbxDensity.Enabled")));
            this.m_cbxDensity.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxDensity.Font")));
            this.m_cbxDensity.Icon = null;
            this.m_cbxDensity.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxDensity.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxDensity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxDensity.ImeMode")));
            this.m_cbxDensity.InActive = false;
            this.m_cbxDensity.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxDensity.Location")));
            this.m_cbxDensity.Name = "m_cbxDensity";
            this.m_cbxDensity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxDensity.RightToLeft")));
            this.m_cbxDensity.Selected = false;
            this.m_cbxDensity.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxDensity.Size")));
            this.m_cbxDensity.TabIndex = ((int)(resources.GetObject("m_cbxDensity.TabIndex")));
            this.m_cbxDensity.Text = resources.GetString("m_cbxDensity.Text");
            this.m_cbxDensity.TextCentered = ((bool)(resources.GetObject("m_cbxDensity.TextCentered")));
            this.m_cbxDensity.TextXOffset = ((int)(resources.GetObject("m_cbxDensity.TextXOffset")));
            this.m_cbxDensity.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxDensity.Visible = ((bool)(resources.GetObject("m_cbxDensity.Visible")));
            this.m_cbxDensity.AlraLioFontSize = default(EFontSize);
            this.m_cbxDensity.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxDensity.AlraLioFontType = default(EFontType);
            this.m_cbxDensity.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblDensity
            // 
            this.m_lblDensity.AccessibleDescription = resources.GetString("m_lblDensity.AccessibleDescription");
            this.m_lblDensity.AccessibleName = resources.GetString("m_lblDensity.AccessibleName");
            this.m_lblDensity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblDensity.Anchor")));
            this.m_lblDensity.AutoSize = ((bool)(resources.GetObject("m_lblDensity.AutoSize")));
            this.m_lblDensity.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDensity.BorderColor = System.Drawing.Color.Red;
            this.m_lblDensity.CausesValidation = false;
            this.m_lblDensity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblDensity.Dock")));
            this.m_lblDensity.Enabled = ((bool)(resources.GetObject("m_lblDensity.Enabled")));
            this.m_lblDensity.Font = ((System.Drawing.Font)(resources.GetObject("m_lblDensity.Font")));
            this.m_lblDensity.Image = ((System.Drawing.Image)(resources.GetObject("m_lblDensity.Image")));
            this.m_lblDensity.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDensity.ImageAlign")));
            this.m_lblDensity.ImageIndex = ((int)(resources.GetObject("m_lblDensity.ImageIndex")));
            this.m_lblDensity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblDensity.ImeMode")));
            this.m_lblDensity.Location = ((System.Drawing.Point)(resources.GetObject("m_lblDensity.Location")));
            this.m_lblDensity.Name = "m_lblDensity";
            this.m_lblDensity.PaintBorder = false;
            this.m_lblDensity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblDensity.RightToLeft")));
            this.m_lblDensity.Size = ((System.Drawing.Size)(resources.GetObject("m_lblDensity.Size")));
            this.m_lblDensity.TabIndex = ((int)(resources.GetObject("m_lblDensity.TabIndex")));
            this.m_lblDensity.Text = resources.GetString("m_lblDensity.Text");
            this.m_lblDensity.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDensity.TextAlign")));
            this.m_lblDensity.Visible = ((bool)(resources.GetObject("m_lblDensity.Visible")));
            this.m_lblDensity.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblDensity.AlraLioFont")));
            this.m_lblDensity.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblDensity.AlraLioFontSize")));
            this.m_lblDensity.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblDensity.AlraLioFontType")));
            // 
            // m_lblPrintContrast
            // 
            this.m_lblPrintContrast.AccessibleDescription = resources.GetString("m_lblPrintContrast.AccessibleDescription");
            this.m_lblPrintContrast.AccessibleName = resources.GetString("m_lblPrintContrast.AccessibleName");
            this.m_lblPrintContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPrintContrast.Anchor")));
            this.m_lblPrintContrast.AutoSize = ((bool)(resources.GetObject("m_lblPrintContrast.AutoSize")));
            this.m_lblPrintContrast.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPrintContrast.BorderColor = System.Drawing.Color.Red;
            this.m_lblPrintContrast.CausesValidation = false;
            this.m_lblPrintContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPrintContrast.Dock")));
            this.m_lblPrintContrast.Enabled = ((bool)(resources.GetObject("m_lblPrintContrast.Enabled")));
            this.m_lblPrintContrast.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPrintContrast.Font")));
            this.m_lblPrintContrast.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPrintContrast.Image")));
            this.m_lblPrintContrast.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPrintContrast.ImageAlign")));
            this.m_lblPrintContrast.ImageIndex = ((int)(resources.GetObject("m_lblPrintContrast.ImageIndex")));
            this.m_lblPrintContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPrintContrast.ImeMode")));
            this.m_lblPrintContrast.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPrintContrast.Location")));
            this.m_lblPrintContrast.Name = "m_lblPrintContrast";
            this.m_lblPrintContrast.PaintBorder = false;
            this.m_lblPrintContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPrintContrast.RightToLeft")));
            this.m_lblPrintContrast.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPrintContrast.Size")));
            this.m_lblPrintContrast.TabIndex = ((int)(resources.GetObject("m_lblPrintContrast.TabIndex")));
            this.m_lblPrintContrast.Text = resources.GetString("m_lblPrintContrast.Text");
            this.m_lblPrintContrast.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPrintContrast.TextAlign")));
            this.m_lblPrintContrast.Visible = ((bool)(resources.GetObject("m_lblPrintContrast.Visible")));
            this.m_lblPrintContrast.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblPrintContrast.AlraLioFont")));
            this.m_lblPrintContrast.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblPrintContrast.AlraLioFontSize")));
            this.m_lblPrintContrast.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblPrintContrast.AlraLioFontType")));
            // 
            // m_cbxDeltaE
            // 
            this.m_cbxDeltaE.AccessibleDescription = resources.GetString("m_cbxDeltaE.AccessibleDescription");
            this.m_cbxDeltaE.AccessibleName = resources.GetString("m_cbxDeltaE.AccessibleName");
            this.m_cbxDeltaE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxDeltaE.Anchor")));
            this.m_cbxDeltaE.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxDeltaE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxDeltaE.BackgroundImage")));
            this.m_cbxDeltaE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxDeltaE.Dock")));
            this.m_cbxDeltaE.Enabled = ((bool)(resources.GetObject("m_cbxDeltaE.Enabled")));
            this.m_cbxDeltaE.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxDeltaE.Font")));
            this.m_cbxDeltaE.Icon = null;
            this.m_cbxDeltaE.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxDeltaE.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxDeltaE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxDeltaE.ImeMode")));
            this.m_cbxDeltaE.InActive = false;
            this.m_cbxDeltaE.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxDeltaE.Location")));
            this.m_cbxDeltaE.Name = "m_cbxDeltaE";
            this.m_cbxDeltaE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxDeltaE.RightToLeft")));
            this.m_cbxDeltaE.Selected = false;
            this.m_cbxDeltaE.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxDeltaE.Size")));
            this.m_cbxDeltaE.TabIndex = ((int)(resources.GetObject("m_cbxDeltaE.TabIndex")));
            this.m_cbxDeltaE.Text = resources.GetString("m_cbxDeltaE.Text");
            this.m_cbxDeltaE.TextCentered = ((bool)(resources.GetObject("m_cbxDeltaE.TextCentered")));
            this.m_cbxDeltaE.TextXOffset = ((int)(resources.GetObject("m_cbxDeltaE.TextXOffset")));
            this.m_cbxDeltaE.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxDeltaE.Visible = ((bool)(resources.GetObject("m_cbxDeltaE.Visible")));
            this.m_cbxDeltaE.AlraLioFontSize = default(EFontSize);
            this.m_cbxDeltaE.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxDeltaE.AlraLioFontType = default(EFontType);
            this.m_cbxDeltaE.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblGrayness
            // 
            this.m_lblGrayness.AccessibleDescription = resources.GetString("m_lblGrayness.AccessibleDescription");
            this.m_lblGrayness.AccessibleName = resources.GetString("m_lblGrayness.AccessibleName");
            this.m_lblGrayness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblGrayness.Anchor")));
            this.m_lblGrayness.AutoSize = ((bool)(resources.GetObject("m_lblGrayness.AutoSize")));
            this.m_lblGrayness.BackColor = System.Drawing.Color.Transparent;
            this.m_lblGrayness.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayness.CausesValidation = false;
            this.m_lblGrayness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblGrayness.Dock")));
            this.m_lblGrayness.Enabled = ((bool)(resources.GetObject("m_lblGrayness.Enabled")));
            this.m_lblGrayness.Font = ((System.Drawing.Font)(resources.GetObject("m_lblGrayness.Font")));
            this.m_lblGrayness.Image = ((System.Drawing.Image)(resources.GetObject("m_lblGrayness.Image")));
            this.m_lblGrayness.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGrayness.ImageAlign")));
            this.m_lblGrayness.ImageIndex = ((int)(resources.GetObject("m_lblGrayness.ImageIndex")));
            this.m_lblGrayness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblGrayness.ImeMode")));
            this.m_lblGrayness.Location = ((System.Drawing.Point)(resources.GetObject("m_lblGrayness.Location")));
            this.m_lblGrayness.Name = "m_lblGrayness";
            this.m_lblGrayness.PaintBorder = false;
            this.m_lblGrayness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblGrayness.RightToLeft")));
            this.m_lblGrayness.Size = ((System.Drawing.Size)(resources.GetObject("m_lblGrayness.Size")));
            this.m_lblGrayness.TabIndex = ((int)(resources.GetObject("m_lblGrayness.TabIndex")));
            this.m_lblGrayness.Text = resources.GetString("m_lblGrayness.Text");
            this.m_lblGrayness.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGrayness.TextAlign")));
            this.m_lblGrayness.Visible = ((bool)(resources.GetObject("m_lblGrayness.Visible")));
            this.m_lblGrayness.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblGrayness.AlraLioFont")));
            this.m_lblGrayness.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblGrayness.AlraLioFontSize")));
            this.m_lblGrayness.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblGrayness.AlraLioFontType")));
            // 
            // m_cbxPrintContrast
            // 
            this.m_cbxPrintContrast.AccessibleDescription = resources.GetString("m_cbxPrintContrast.AccessibleDescription");
            this.m_cbxPrintContrast.AccessibleName = resources.GetString("m_cbxPrintContrast.AccessibleName");
            this.m_cbxPrintContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxPrintContrast.Anchor")));
            this.m_cbxPrintContrast.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxPrintContrast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxPrintContrast.BackgroundImage")));
            this.m_cbxPrintContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxPrintContrast.Dock")));
            this.m_cbxPrintContrast.Enabled = ((bool)(resources.GetObject("m_cbxPrintContrast.Enabled")));
            this.m_cbxPrintContrast.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxPrintContrast.Font")));
            this.m_cbxPrintContrast.Icon = null;
            this.m_cbxPrintContrast.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxPrintContrast.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxPrintContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxPrintContrast.ImeMode")));
            this.m_cbxPrintContrast.InActive = false;
            this.m_cbxPrintContrast.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxPrintContrast.Location")));
            this.m_cbxPrintContrast.Name = "m_cbxPrintContrast";
            this.m_cbxPrintContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxPrintContrast.RightToLeft")));
            this.m_cbxPrintContrast.Selected = false;
            this.m_cbxPrintContrast.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxPrintContrast.Size")));
            this.m_cbxPrintContrast.TabIndex = ((int)(resources.GetObject("m_cbxPrintContrast.TabIndex")));
            this.m_cbxPrintContrast.Text = resources.GetString("m_cbxPrintContrast.Text");
            this.m_cbxPrintContrast.TextCentered = ((bool)(resources.GetObject("m_cbxPrintContrast.TextCentered")));
            this.m_cbxPrintContrast.TextXOffset = ((int)(resources.GetObject("m_cbxPrintContrast.TextXOffset")));
            this.m_cbxPrintContrast.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxPrintContrast.Visible = ((bool)(resources.GetObject("m_cbxPrintContrast.Visible")));
            this.m_cbxPrintContrast.AlraLioFontSize = default(EFontSize);
            this.m_cbxPrintContrast.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxPrintContrast.AlraLioFontType = default(EFontType);
            this.m_cbxPrintContrast.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblDeltaE
            // 
            this.m_lblDeltaE.AccessibleDescription = resources.GetString("m_lblDeltaE.AccessibleDescription");
            this.m_lblDeltaE.AccessibleName = resources.GetString("m_lblDeltaE.AccessibleName");
            this.m_lblDeltaE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblDeltaE.Anchor")));
            this.m_lblDeltaE.AutoSize = ((bool)(resources.GetObject("m_lblDeltaE.AutoSize")));
            this.m_lblDeltaE.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDeltaE.BorderColor = System.Drawing.Color.Red;
            this.m_lblDeltaE.CausesValidation = false;
            this.m_lblDeltaE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblDeltaE.Dock")));
            this.m_lblDeltaE.Enabled = ((bool)(resources.GetObject("m_lblDeltaE.Enabled")));
            this.m_lblDeltaE.Font = ((System.Drawing.Font)(resources.GetObject("m_lblDeltaE.Font")));
            this.m_lblDeltaE.Image = ((System.Drawing.Image)(resources.GetObject("m_lblDeltaE.Image")));
            this.m_lblDeltaE.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDeltaE.ImageAlign")));
            this.m_lblDeltaE.ImageIndex = ((int)(resources.GetObject("m_lblDeltaE.ImageIndex")));
            this.m_lblDeltaE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblDeltaE.ImeMode")));
            this.m_lblDeltaE.Location = ((System.Drawing.Point)(resources.GetObject("m_lblDeltaE.Location")));
            this.m_lblDeltaE.Name = "m_lblDeltaE";
            this.m_lblDeltaE.PaintBorder = false;
            this.m_lblDeltaE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblDeltaE.RightToLeft")));
            this.m_lblDeltaE.Size = ((System.Drawing.Size)(resources.GetObject("m_lblDeltaE.Size")));
            this.m_lblDeltaE.TabIndex = ((int)(resources.GetObject("m_lblDeltaE.TabIndex")));
            this.m_lblDeltaE.Text = resources.GetString("m_lblDeltaE.Text");
            this.m_lblDeltaE.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDeltaE.TextAlign")));
            this.m_lblDeltaE.Visible = ((bool)(resources.GetObject("m_lblDeltaE.Visible")));
            this.m_lblDeltaE.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblDeltaE.AlraLioFont")));
            this.m_lblDeltaE.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblDeltaE.AlraLioFontSize")));
            this.m_lblDeltaE.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblDeltaE.AlraLioFontType")));
            // 
            // m_cbxGrayness
            // 
            this.m_cbxGrayness.AccessibleDescription = resources.GetString("m_cbxGrayness.AccessibleDescription");
            this.m_cbxGrayness.AccessibleName = resources.GetString("m_cbxGrayness.AccessibleName");
            this.m_cbxGrayness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxGrayness.Anchor")));
            this.m_cbxGrayness.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxGrayness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxGrayness.BackgroundImage")));
            this.m_cbxGrayness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxGrayness.Dock")));
            this.m_cbxGrayness.Enabled = ((bool)(resources.GetObject("m_cbxGrayness.Enabled")));
            this.m_cbxGrayness.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxGrayness.Font")));
            this.m_cbxGrayness.Icon = null;
            this.m_cbxGrayness.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxGrayness.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxGrayness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxGrayness.ImeMode")));
            this.m_cbxGrayness.InActive = false;
            this.m_cbxGrayness.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxGrayness.Location")));
            this.m_cbxGrayness.Name = "m_cbxGrayness";
            this.m_cbxGrayness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxGrayness.RightToLeft")));
            this.m_cbxGrayness.Selected = false;
            this.m_cbxGrayness.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxGrayness.Size")));
            this.m_cbxGrayness.TabIndex = ((int)(resources.GetObject("m_cbxGrayness.TabIndex")));
            this.m_cbxGrayness.Text = resources.GetString("m_cbxGrayness.Text");
            this.m_cbxGrayness.TextCentered = ((bool)(resources.GetObject("m_cbxGrayness.TextCentered")));
            this.m_cbxGrayness.TextXOffset = ((int)(resources.GetObject("m_cbxGrayness.TextXOffset")));
            this.m_cbxGrayness.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxGrayness.Visible = ((bool)(resources.GetObject("m_cbxGrayness.Visible")));
            this.m_cbxGrayness.AlraLioFontSize = default(EFontSize);
            this.m_cbxGrayness.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxGrayness.AlraLioFontType = default(EFontType);
            this.m_cbxGrayness.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblGrayBalance
            // 
            this.m_lblGrayBalance.AccessibleDescription = resources.GetString("m_lblGrayBalance.AccessibleDescription");
            this.m_lblGrayBalance.AccessibleName = resources.GetString("m_lblGrayBalance.AccessibleName");
            this.m_lblGrayBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblGrayBalance.Anchor")));
            this.m_lblGrayBalance.AutoSize = ((bool)(resources.GetObject("m_lblGrayBalance.AutoSize")));
            this.m_lblGrayBalance.BackColor = System.Drawing.Color.Transparent;
            this.m_lblGrayBalance.BorderColor = System.Drawing.Color.Red;
            this.m_lblGrayBalance.CausesValidation = false;
            this.m_lblGrayBalance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblGrayBalance.Dock")));
            this.m_lblGrayBalance.Enabled = ((bool)(resources.GetObject("m_lblGrayBalance.Enabled")));
            this.m_lblGrayBalance.Font = ((System.Drawing.Font)(resources.GetObject("m_lblGrayBalance.Font")));
            this.m_lblGrayBalance.Image = ((System.Drawing.Image)(resources.GetObject("m_lblGrayBalance.Image")));
            this.m_lblGrayBalance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGrayBalance.ImageAlign")));
            this.m_lblGrayBalance.ImageIndex = ((int)(resources.GetObject("m_lblGrayBalance.ImageIndex")));
            this.m_lblGrayBalance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblGrayBalance.ImeMode")));
            this.m_lblGrayBalance.Location = ((System.Drawing.Point)(resources.GetObject("m_lblGrayBalance.Location")));
            this.m_lblGrayBalance.Name = "m_lblGrayBalance";
            this.m_lblGrayBalance.PaintBorder = false;
            this.m_lblGrayBalance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblGrayBalance.RightToLeft")));
            this.m_lblGrayBalance.Size = ((System.Drawing.Size)(resources.GetObject("m_lblGrayBalance.Size")));
            this.m_lblGrayBalance.TabIndex = ((int)(resources.GetObject("m_lblGrayBalance.TabIndex")));
            this.m_lblGrayBalance.Text = resources.GetString("m_lblGrayBalance.Text");
            this.m_lblGrayBalance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGrayBalance.TextAlign")));
            this.m_lblGrayBalance.Visible = ((bool)(resources.GetObject("m_lblGrayBalance.Visible")));
            this.m_lblGrayBalance.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblGrayBalance.AlraLioFont")));
            this.m_lblGrayBalance.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblGrayBalance.AlraLioFontSize")));
            this.m_lblGrayBalance.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblGrayBalance.AlraLioFontType")));
            // 
            // m_cbxGrayBalance
            // 
            this.m_cbxGrayBalance.AccessibleDescription = resources.GetString("m_cbxGrayBalance.AccessibleDescription");
            this.m_cbxGrayBalance.AccessibleName = resources.GetString("m_cbxGrayBalance.AccessibleName");
            this.m_cbxGrayBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxGrayBalance.Anchor")));
            this.m_cbxGrayBalance.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxGrayBalance.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxGrayBalance.BackgroundImage")));
            this.m_cbxGrayBalance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxGrayBalance.Dock")));
            this.m_cbxGrayBalance.Enabled = ((bool)(resources.GetObject("m_cbxGrayBalance.Enabled")));
            this.m_cbxGrayBalance.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxGrayBalance.Font")));
            this.m_cbxGrayBalance.Icon = null;
            this.m_cbxGrayBalance.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxGrayBalance.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxGrayBalance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxGrayBalance.ImeMode")));
            this.m_cbxGrayBalance.InActive = false;
            this.m_cbxGrayBalance.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxGrayBalance.Location")));
            this.m_cbxGrayBalance.Name = "m_cbxGrayBalance";
            this.m_cbxGrayBalance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxGrayBalance.RightToLeft")));
            this.m_cbxGrayBalance.Selected = false;
            this.m_cbxGrayBalance.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxGrayBalance.Size")));
            this.m_cbxGrayBalance.TabIndex = ((int)(resources.GetObject("m_cbxGrayBalance.TabIndex")));
            this.m_cbxGrayBalance.Text = resources.GetString("m_cbxGrayBalance.Text");
            this.m_cbxGrayBalance.TextCentered = ((bool)(resources.GetObject("m_cbxGrayBalance.TextCentered")));
            this.m_cbxGrayBalance.TextXOffset = ((int)(resources.GetObject("m_cbxGrayBalance.TextXOffset")));
            this.m_cbxGrayBalance.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxGrayBalance.Visible = ((bool)(resources.GetObject("m_cbxGrayBalance.Visible")));
            this.m_cbxGrayBalance.AlraLioFontSize = default(EFontSize);
            this.m_cbxGrayBalance.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxGrayBalance.AlraLioFontType = default(EFontType);
            this.m_cbxGrayBalance.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblTrap
            // 
            this.m_lblTrap.AccessibleDescription = resources.GetString("m_lblTrap.AccessibleDescription");
            this.m_lblTrap.AccessibleName = resources.GetString("m_lblTrap.AccessibleName");
            this.m_lblTrap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblTrap.Anchor")));
            this.m_lblTrap.AutoSize = ((bool)(resources.GetObject("m_lblTrap.AutoSize")));
            this.m_lblTrap.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrap.BorderColor = System.Drawing.Color.Red;
            this.m_lblTrap.CausesValidation = false;
            this.m_lblTrap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblTrap.Dock")));
            this.m_lblTrap.Enabled = ((bool)(resources.GetObject("m_lblTrap.Enabled")));
            this.m_lblTrap.Font = ((System.Drawing.Font)(resources.GetObject("m_lblTrap.Font")));
            this.m_lblTrap.Image = ((System.Drawing.Image)(resources.GetObject("m_lblTrap.Image")));
            this.m_lblTrap.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTrap.ImageAlign")));
            this.m_lblTrap.ImageIndex = ((int)(resources.GetObject("m_lblTrap.ImageIndex")));
            this.m_lblTrap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblTrap.ImeMode")));
            this.m_lblTrap.Location = ((System.Drawing.Point)(resources.GetObject("m_lblTrap.Location")));
            this.m_lblTrap.Name = "m_lblTrap";
            this.m_lblTrap.PaintBorder = false;
            this.m_lblTrap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblTrap.RightToLeft")));
            this.m_lblTrap.Size = ((System.Drawing.Size)(resources.GetObject("m_lblTrap.Size")));
            this.m_lblTrap.TabIndex = ((int)(resources.GetObject("m_lblTrap.TabIndex")));
            this.m_lblTrap.Text = resources.GetString("m_lblTrap.Text");
            this.m_lblTrap.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTrap.TextAlign")));
            this.m_lblTrap.Visible = ((bool)(resources.GetObject("m_lblTrap.Visible")));
            this.m_lblTrap.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblTrap.AlraLioFont")));
            this.m_lblTrap.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblTrap.AlraLioFontSize")));
            this.m_lblTrap.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblTrap.AlraLioFontType")));
            // 
            // m_cbxTrap
            // 
            this.m_cbxTrap.AccessibleDescription = resources.GetString("m_cbxTrap.AccessibleDescription");
            this.m_cbxTrap.AccessibleName = resources.GetString("m_cbxTrap.AccessibleName");
            this.m_cbxTrap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxTrap.Anchor")));
            this.m_cbxTrap.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxTrap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxTrap.BackgroundImage")));
            this.m_cbxTrap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxTrap.Dock")));
            this.m_cbxTrap.Enabled = ((bool)(resources.GetObject("m_cbxTrap.Enabled")));
            this.m_cbxTrap.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxTrap.Font")));
            this.m_cbxTrap.Icon = null;
            this.m_cbxTrap.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxTrap.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxTrap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxTrap.ImeMode")));
            this.m_cbxTrap.InActive = false;
            this.m_cbxTrap.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxTrap.Location")));
            this.m_cbxTrap.Name = "m_cbxTrap";
            this.m_cbxTrap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxTrap.RightToLeft")));
            this.m_cbxTrap.Selected = false;
            this.m_cbxTrap.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxTrap.Size")));
            this.m_cbxTrap.TabIndex = ((int)(resources.GetObject("m_cbxTrap.TabIndex")));
            this.m_cbxTrap.Text = resources.GetString("m_cbxTrap.Text");
            this.m_cbxTrap.TextCentered = ((bool)(resources.GetObject("m_cbxTrap.TextCentered")));
            this.m_cbxTrap.TextXOffset = ((int)(resources.GetObject("m_cbxTrap.TextXOffset")));
            this.m_cbxTrap.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxTrap.Visible = ((bool)(resources.GetObject("m_cbxTrap.Visible")));
            this.m_cbxTrap.AlraLioFontSize = default(EFontSize);
            this.m_cbxTrap.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxTrap.AlraLioFontType = default(EFontType);
            this.m_cbxTrap.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblHueError
            // 
            this.m_lblHueError.AccessibleDescription = resources.GetString("m_lblHueError.AccessibleDescription");
            this.m_lblHueError.AccessibleName = resources.GetString("m_lblHueError.AccessibleName");
            this.m_lblHueError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblHueError.Anchor")));
            this.m_lblHueError.AutoSize = ((bool)(resources.GetObject("m_lblHueError.AutoSize")));
            this.m_lblHueError.BackColor = System.Drawing.Color.Transparent;
            this.m_lblHueError.BorderColor = System.Drawing.Color.Red;
            this.m_lblHueError.CausesValidation = false;
            this.m_lblHueError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblHueError.Dock")));
            this.m_lblHueError.Enabled = ((bool)(resources.GetObject("m_lblHueError.Enabled")));
            this.m_lblHueError.Font = ((System.Drawing.Font)(resources.GetObject("m_lblHueError.Font")));
            this.m_lblHueError.Image = ((System.Drawing.Image)(resources.GetObject("m_lblHueError.Image")));
            this.m_lblHueError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHueError.ImageAlign")));
            this.m_lblHueError.ImageIndex = ((int)(resources.GetObject("m_lblHueError.ImageIndex")));
            this.m_lblHueError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblHueError.ImeMode")));
            this.m_lblHueError.Location = ((System.Drawing.Point)(resources.GetObject("m_lblHueError.Location")));
            this.m_lblHueError.Name = "m_lblHueError";
            this.m_lblHueError.PaintBorder = false;
            this.m_lblHueError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblHueError.RightToLeft")));
            this.m_lblHueError.Size = ((System.Drawing.Size)(resources.GetObject("m_lblHueError.Size")));
            this.m_lblHueError.TabIndex = ((int)(resources.GetObject("m_lblHueError.TabIndex")));
            this.m_lblHueError.Text = resources.GetString("m_lblHueError.Text");
            this.m_lblHueError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblHueError.TextAlign")));
            this.m_lblHueError.Visible = ((bool)(resources.GetObject("m_lblHueError.Visible")));
            this.m_lblHueError.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblHueError.AlraLioFont")));
            this.m_lblHueError.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblHueError.AlraLioFontSize")));
            this.m_lblHueError.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblHueError.AlraLioFontType")));
            // 
            // m_cbxBrightness
            // 
            this.m_cbxBrightness.AccessibleDescription = resources.GetString("m_cbxBrightness.AccessibleDescription");
            this.m_cbxBrightness.AccessibleName = resources.GetString("m_cbxBrightness.AccessibleName");
            this.m_cbxBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxBrightness.Anchor")));
            this.m_cbxBrightness.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxBrightness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxBrightness.BackgroundImage")));
            this.m_cbxBrightness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxBrightness.Dock")));
            this.m_cbxBrightness.Enabled = ((bool)(resources.GetObject("m_cbxBrightness.Enabled")));
            this.m_cbxBrightness.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxBrightness.Font")));
            this.m_cbxBrightness.Icon = null;
            this.m_cbxBrightness.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxBrightness.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxBrightness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxBrightness.ImeMode")));
            this.m_cbxBrightness.InActive = false;
            this.m_cbxBrightness.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxBrightness.Location")));
            this.m_cbxBrightness.Name = "m_cbxBrightness";
            this.m_cbxBrightness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxBrightness.RightToLeft")));
            this.m_cbxBrightness.Selected = false;
            this.m_cbxBrightness.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxBrightness.Size")));
            this.m_cbxBrightness.TabIndex = ((int)(resources.GetObject("m_cbxBrightness.TabIndex")));
            this.m_cbxBrightness.Text = resources.GetString("m_cbxBrightness.Text");
            this.m_cbxBrightness.TextCentered = ((bool)(resources.GetObject("m_cbxBrightness.TextCentered")));
            this.m_cbxBrightness.TextXOffset = ((int)(resources.GetObject("m_cbxBrightness.TextXOffset")));
            this.m_cbxBrightness.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxBrightness.Visible = ((bool)(resources.GetObject("m_cbxBrightness.Visible")));
            this.m_cbxBrightness.AlraLioFontSize = default(EFontSize);
            this.m_cbxBrightness.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxBrightness.AlraLioFontType = default(EFontType);
            this.m_cbxBrightness.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblBrightness
            // 
            this.m_lblBrightness.AccessibleDescription = resources.GetString("m_lblBrightness.AccessibleDescription");
            this.m_lblBrightness.AccessibleName = resources.GetString("m_lblBrightness.AccessibleName");
            this.m_lblBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblBrightness.Anchor")));
            this.m_lblBrightness.AutoSize = ((bool)(resources.GetObject("m_lblBrightness.AutoSize")));
            this.m_lblBrightness.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBrightness.BorderColor = System.Drawing.Color.Red;
            this.m_lblBrightness.CausesValidation = false;
            this.m_lblBrightness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblBrightness.Dock")));
            this.m_lblBrightness.Enabled = ((bool)(resources.GetObject("m_lblBrightness.Enabled")));
            this.m_lblBrightness.Font = ((System.Drawing.Font)(resources.GetObject("m_lblBrightness.Font")));
            this.m_lblBrightness.Image = ((System.Drawing.Image)(resources.GetObject("m_lblBrightness.Image")));
            this.m_lblBrightness.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblBrightness.ImageAlign")));
            this.m_lblBrightness.ImageIndex = ((int)(resources.GetObject("m_lblBrightness.ImageIndex")));
            this.m_lblBrightness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblBrightness.ImeMode")));
            this.m_lblBrightness.Location = ((System.Drawing.Point)(resources.GetObject("m_lblBrightness.Location")));
            this.m_lblBrightness.Name = "m_lblBrightness";
            this.m_lblBrightness.PaintBorder = false;
            this.m_lblBrightness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblBrightness.RightToLeft")));
            this.m_lblBrightness.Size = ((System.Drawing.Size)(resources.GetObject("m_lblBrightness.Size")));
            this.m_lblBrightness.TabIndex = ((int)(resources.GetObject("m_lblBrightness.TabIndex")));
            this.m_lblBrightness.Text = resources.GetString("m_lblBrightness.Text");
            this.m_lblBrightness.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblBrightness.TextAlign")));
            this.m_lblBrightness.Visible = ((bool)(resources.GetObject("m_lblBrightness.Visible")));
            this.m_lblBrightness.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblBrightness.AlraLioFont")));
            this.m_lblBrightness.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblBrightness.AlraLioFontSize")));
            this.m_lblBrightness.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblBrightness.AlraLioFontType")));
            // 
            // m_cbxHueError
            // 
            this.m_cbxHueError.AccessibleDescription = resources.GetString("m_cbxHueError.AccessibleDescription");
            this.m_cbxHueError.AccessibleName = resources.GetString("m_cbxHueError.AccessibleName");
            this.m_cbxHueError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxHueError.Anchor")));
            this.m_cbxHueError.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxHueError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxHueError.BackgroundImage")));
            this.m_cbxHueError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxHueError.Dock")));
            this.m_cbxHueError.Enabled = ((bool)(resources.GetObject("m_cbxHueError.Enabled")));
            this.m_cbxHueError.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxHueError.Font")));
            this.m_cbxHueError.Icon = null;
            this.m_cbxHueError.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxHueError.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxHueError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxHueError.ImeMode")));
            this.m_cbxHueError.InActive = false;
            this.m_cbxHueError.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxHueError.Location")));
            this.m_cbxHueError.Name = "m_cbxHueError";
            this.m_cbxHueError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxHueError.RightToLeft")));
            this.m_cbxHueError.Selected = false;
            this.m_cbxHueError.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxHueError.Size")));
            this.m_cbxHueError.TabIndex = ((int)(resources.GetObject("m_cbxHueError.TabIndex")));
            this.m_cbxHueError.Text = resources.GetString("m_cbxHueError.Text");
            this.m_cbxHueError.TextCentered = ((bool)(resources.GetObject("m_cbxHueError.TextCentered")));
            this.m_cbxHueError.TextXOffset = ((int)(resources.GetObject("m_cbxHueError.TextXOffset")));
            this.m_cbxHueError.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxHueError.Visible = ((bool)(resources.GetObject("m_cbxHueError.Visible")));
            this.m_cbxHueError.AlraLioFontSize = default(EFontSize);
            this.m_cbxHueError.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxHueError.AlraLioFontType = default(EFontType);
            this.m_cbxHueError.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // m_lblDotGain
            // 
            this.m_lblDotGain.AccessibleDescription = resources.GetString("m_lblDotGain.AccessibleDescription");
            this.m_lblDotGain.AccessibleName = resources.GetString("m_lblDotGain.AccessibleName");
            this.m_lblDotGain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblDotGain.Anchor")));
            this.m_lblDotGain.AutoSize = ((bool)(resources.GetObject("m_lblDotGain.AutoSize")));
            this.m_lblDotGain.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDotGain.BorderColor = System.Drawing.Color.Red;
            this.m_lblDotGain.CausesValidation = false;
            this.m_lblDotGain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblDotGain.Dock")));
            this.m_lblDotGain.Enabled = ((bool)(resources.GetObject("m_lblDotGain.Enabled")));
            this.m_lblDotGain.Font = ((System.Drawing.Font)(resources.GetObject("m_lblDotGain.Font")));
            this.m_lblDotGain.Image = ((System.Drawing.Image)(resources.GetObject("m_lblDotGain.Image")));
            this.m_lblDotGain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDotGain.ImageAlign")));
            this.m_lblDotGain.ImageIndex = ((int)(resources.GetObject("m_lblDotGain.ImageIndex")));
            this.m_lblDotGain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblDotGain.ImeMode")));
            this.m_lblDotGain.Location = ((System.Drawing.Point)(resources.GetObject("m_lblDotGain.Location")));
            this.m_lblDotGain.Name = "m_lblDotGain";
            this.m_lblDotGain.PaintBorder = false;
            this.m_lblDotGain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblDotGain.RightToLeft")));
            this.m_lblDotGain.Size = ((System.Drawing.Size)(resources.GetObject("m_lblDotGain.Size")));
            this.m_lblDotGain.TabIndex = ((int)(resources.GetObject("m_lblDotGain.TabIndex")));
            this.m_lblDotGain.Text = resources.GetString("m_lblDotGain.Text");
            this.m_lblDotGain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblDotGain.TextAlign")));
            this.m_lblDotGain.Visible = ((bool)(resources.GetObject("m_lblDotGain.Visible")));
            this.m_lblDotGain.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblDotGain.AlraLioFont")));
            this.m_lblDotGain.AlraLioFontSize = ((EFontSize)(resources.GetObject("m_lblDotGain.AlraLioFontSize")));
            this.m_lblDotGain.AlraLioFontType = ((EFontType)(resources.GetObject("m_lblDotGain.AlraLioFontType")));
            // 
            // m_cbxDotGain
            // 
            this.m_cbxDotGain.AccessibleDescription = resources.GetString("m_cbxDotGain.AccessibleDescription");
            this.m_cbxDotGain.AccessibleName = resources.GetString("m_cbxDotGain.AccessibleName");
            this.m_cbxDotGain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cbxDotGain.Anchor")));
            this.m_cbxDotGain.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxDotGain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cbxDotGain.BackgroundImage")));
            this.m_cbxDotGain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cbxDotGain.Dock")));
            this.m_cbxDotGain.Enabled = ((bool)(resources.GetObject("m_cbxDotGain.Enabled")));
            this.m_cbxDotGain.Font = ((System.Drawing.Font)(resources.GetObject("m_cbxDotGain.Font")));
            this.m_cbxDotGain.Icon = null;
            this.m_cbxDotGain.IconLocation = new System.Drawing.Point(0, 0);
            this.m_cbxDotGain.IconSize = new System.Drawing.Size(0, 0);
            this.m_cbxDotGain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cbxDotGain.ImeMode")));
            this.m_cbxDotGain.InActive = false;
            this.m_cbxDotGain.Location = ((System.Drawing.Point)(resources.GetObject("m_cbxDotGain.Location")));
            this.m_cbxDotGain.Name = "m_cbxDotGain";
            this.m_cbxDotGain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cbxDotGain.RightToLeft")));
            this.m_cbxDotGain.Selected = false;
            this.m_cbxDotGain.Size = ((System.Drawing.Size)(resources.GetObject("m_cbxDotGain.Size")));
            this.m_cbxDotGain.TabIndex = ((int)(resources.GetObject("m_cbxDotGain.TabIndex")));
            this.m_cbxDotGain.Text = resources.GetString("m_cbxDotGain.Text");
            this.m_cbxDotGain.TextCentered = ((bool)(resources.GetObject("m_cbxDotGain.TextCentered")));
            this.m_cbxDotGain.TextXOffset = ((int)(resources.GetObject("m_cbxDotGain.TextXOffset")));
            this.m_cbxDotGain.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_cbxDotGain.Visible = ((bool)(resources.GetObject("m_cbxDotGain.Visible")));
            this.m_cbxDotGain.AlraLioFontSize = default(EFontSize);
            this.m_cbxDotGain.AlraLioFontStyle = default(EFontStyle);
            this.m_cbxDotGain.AlraLioFontType = default(EFontType);
            this.m_cbxDotGain.Click += new System.EventHandler(this.CheckBoxSelectionToggled);
            // 
            // PnlAttributes
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_lblTrap);
            this.Controls.Add(this.m_cbxTrap);
            this.Controls.Add(this.m_lblHueError);
            this.Controls.Add(this.m_cbxBrightness);
            this.Controls.Add(this.m_lblBrightness);
            this.Controls.Add(this.m_cbxHueError);
            this.Controls.Add(this.m_lblDotGain);
            this.Controls.Add(this.m_cbxDotGain);
            this.Controls.Add(this.m_lblGrayBalance);
            this.Controls.Add(this.m_cbxGrayBalance);
            this.Controls.Add(this.m_lblDeltaE);
            this.Controls.Add(this.m_cbxGrayness);
            this.Controls.Add(this.m_lblGrayness);
            this.Controls.Add(this.m_cbxPrintContrast);
            this.Controls.Add(this.m_lblPrintContrast);
            this.Controls.Add(this.m_cbxDeltaE);
            this.Controls.Add(this.m_lblDensity);
            this.Controls.Add(this.m_cbxDensity);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ForeColor = System.Drawing.Color.Black;
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlAttributes";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// Copies the clicked button's Selected value, as it stands when Click fires, into the map.
        /// The indexer assignment adds a key if it is absent, so a click can create an entry that
        /// InitForm never saw.
        /// </summary>
        void CheckBoxSelectionToggled(object sender, EventArgs e)
        {
            // The cast fails for any sender that is not a BtnCheckBox. Only BtnCheckBox Click
            // events are wired here.
            BtnCheckBox button = (BtnCheckBox)sender;

            // The same value is written to every attribute this button maps to.
            bool bToggled = button.Selected;

            if (sender == m_cbxBrightness)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_BRIGHTNESS] = bToggled;
            }
            else if (sender == m_cbxDensity)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DENSITY] = bToggled;
            }
            else if (sender == m_cbxDotGain)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DOT_GAIN] = bToggled;
            }
            else if (sender == m_cbxTrap)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_TRAPPING] = bToggled;
            }
            else if (sender == m_cbxPrintContrast)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_PRINT_CONTRAST] = bToggled;
            }
            else if (sender == m_cbxHueError)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_HUE_ERROR] = bToggled;
            }
            else if (sender == m_cbxGrayBalance)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_GRAY_BALANCE] = bToggled;
            }
            else if (sender == m_cbxDeltaE) 
            {
                // One button controls all four delta E types. Selecting it writes true to all four
                // keys, even if the map passed to InitForm held only one of them.
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DELTAE_CIE2000] = bToggled;
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DELTAE_CIE94]   = bToggled;
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DELTAE_CMC]     = bToggled;
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_DELTAE_LAB]     = bToggled;
            }
            else if (sender == m_cbxGrayness)
            {
                m_AttributeTypesToSelectedMap[EAttributeType.ATTRIBUTE_GRAYNESS] = bToggled;
            }
            else
            {
                // A sender that matches none of the nine buttons throws here, and the toggled
                // event is then not raised.
                throw new System.ArgumentException("An invalid Button was selected.");
            }

            // Listeners are notified only after the map holds the new value.
            OnCheckBoxSelectionToggledDelegate();
        }

        #endregion

        #region Density Only Support

        /// <summary>
        /// True hides the delta E and brightness pairs and false shows them. Only Visible changes:
        /// Selected and the map stay as they were, so an attribute selected before hiding stays
        /// true in the map.
        /// </summary>
        public virtual void SetDensityOnly(bool bDensityOnly)
        {
            this.m_cbxDeltaE.Visible    = !bDensityOnly;
            this.m_cbxBrightness.Visible = !bDensityOnly;

            this.m_lblDeltaE.Visible    = !bDensityOnly;
            this.m_lblBrightness.Visible = !bDensityOnly;
        }
        #endregion 


    }
}
